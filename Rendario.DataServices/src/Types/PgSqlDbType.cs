namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The PostgreSQL column types an enum is stored as.
    /// </summary>
    public enum PgSqlDbType : int
    {
        Integer = 0
    }
}
