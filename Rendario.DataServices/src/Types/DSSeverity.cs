/*
 * Element severity codes marked for an integer database type, running from Critical at 1 to Good
 * at 12.
 */
#region Using Statements

using System.ComponentModel;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for an Element's Severity.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum DSSeverity : int
    {
        Unknown = 0,

        [System.ComponentModel.Description("Critical")]
        Critical = 1,

        [System.ComponentModel.Description("Error")]
        Error = 2,

        [System.ComponentModel.Description("Warning")]
        Warning = 4,

        /// <summary>
        /// Caution takes 6, between Warning and Information. Values 1, 2, 4 and 8 match the
        /// same-named DSExceptionSeverity members, but 6, 10 and 12 have no counterpart there.
        /// </summary>
        [System.ComponentModel.Description("Caution")]
        Caution = 6,

        [System.ComponentModel.Description("Information")]
        Information = 8,

        [System.ComponentModel.Description("Okay")]
        Okay = 10,

        [System.ComponentModel.Description("Good")]
        Good = 12
    }
}
