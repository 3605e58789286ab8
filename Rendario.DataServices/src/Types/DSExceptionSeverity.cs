/*
 * Exception severity codes marked for an integer database type. Each nonzero value is a distinct
 * power of two from 1 to 16, and each carries a Description equal to its member name.
 */
#region Using Statements

using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    [DbType(PgSqlDbType.Integer)]
    public enum DSExceptionSeverity : int
    {
        Unknown = 0,

        [System.ComponentModel.Description("Critical")]
        Critical = 1,

        [System.ComponentModel.Description("Error")]
        Error = 2,
        
        [System.ComponentModel.Description("Warning")]
        Warning = 4,

        [System.ComponentModel.Description("Information")]
        Information = 8,

        [System.ComponentModel.Description("Unhandled")]
        Unhandled = 16
    }
}
