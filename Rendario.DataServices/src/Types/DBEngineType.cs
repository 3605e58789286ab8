/*
 * Gives each database engine a fixed integer code, with Unknown as zero.
 */
#region Using Statements


#endregion

namespace Rendario.DataServices.Types
{
    public enum DBEngineType : int
    {
        Unknown = 0,
        SQLServer = 1,
        Postgres = 2
    }
}
