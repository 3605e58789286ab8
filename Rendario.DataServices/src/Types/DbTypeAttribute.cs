using System;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Names the database column type that the values of an enum are stored as.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class DbTypeAttribute : Attribute
    {
        public DbTypeAttribute(PgSqlDbType dbType)
        {
            DbType = dbType;
        }

        public PgSqlDbType DbType { get; }
    }
}
