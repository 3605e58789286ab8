#region Using Statements

using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The integers are persisted, so existing values must not be renumbered. Severity rises with
    /// the value from Good (1) to Critical (4), and 0 means not set.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum ActivityDispositionType : int
    {
        /// <summary>
        /// Used to tell system the ActivityDspositionType hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Means the overall condition of the Activity is indicative of a good state.
        /// </summary>
        Good = 1,

        /// <summary>
        /// Means the overall condition of the Activity is indicative of a marginal state.
        /// </summary>
        Caution = 2,

        /// <summary>
        /// Means the overall condition of the Activity is indicative of a questionable state and/or there may be some issues with the Activities results.
        /// </summary>
        Warning = 3,

        /// <summary>
        /// Means the overall condition of the Activity is indicative of a problematic state
        /// and it is necessary to investigate and identify the cause before further use of the respective instrument.
        /// </summary>
        Critical = 4
    }
}
