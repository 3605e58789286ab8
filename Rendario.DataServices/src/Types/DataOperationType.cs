#region Using Statements

using System.ComponentModel;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Numbers 6, 7 and 10 are shared with ConfigDataOperationType. Keep them fixed.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum DataOperationType : int
    {
        /// <summary>
        /// 0 means the operation type has not been set.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Describes an Activity Execution for which the data was imported from file.
        /// </summary>
        FileImport = 1,

        /// <summary>
        /// FileExport is the only member here with a Description attribute, so a lookup by
        /// description finds only this value.
        /// </summary>
        [Description("FileExport")]
        FileExport = 2,

        /// <summary>
        /// Describes an ActivitExecution for which the raw data was imported from a database table (raw data means the data was not reprocessed/modified as it was imported).
        /// </summary>
        RawDataImport = 3,

        /// <summary>
        /// Describes an ActivitExecution for which the raw data was exported from a database table (raw data means the data was not reprocessed/modified as it was exported).
        /// </summary>
        RawDataExportFromTable = 4,

        /// <summary>
        /// Describes an Log Activity for which the raw data was exported from a database query (raw data means the data was not reprocessed/modified as it was exported).
        /// </summary>
        RawDataExportFromQuery = 5,

        /// <summary>
        /// Describes an ActivitExecution for which the DataOperationType is of type DatabaseUpdate.
        /// </summary>
        DatabaseUpdate = 6,

        /// <summary>
        /// Describes an Activity Execution for which the DataOperationType is of type DatabaseDelete.
        /// </summary>
        DatabaseDelete = 7,

        /// <summary>
        /// Describes and Activity Execution for which the DataOperationType is of type DatabaseQuery.
        /// </summary>
        DatabaseQuery = 8,

        /// <summary>
        /// Describes an Activity Execution for which the DataOperationType is of type UecNotificationsImport
        /// </summary>
        UecNotificationsImport = 9,

        /// <summary>
        /// Describes an Activity Execution for which the DataOperationType is of type DatabaseInsert.
        /// </summary>
        DatabaseInsert = 10,

        /// <summary>
        /// Describes an Activity Execution for which the DataOperationType is of type FullSync (CDS full sync).
        /// </summary>
        FullSync = 11
    }
}
