using System.Data.SqlClient;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Defines the valid CDS (Central Database Synchronization) statuses that a 
    /// <see cref="DsFile"/> can have.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum CdsSyncStatus : int
    {
        /// <summary>
        /// Indicates status hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// In this state no files are synchronized for data import.
        /// </summary>
        DisabledSync = 1,

        /// <summary>
        /// In this state a general CDS problem occurred with a specific <see cref="DsFile"/>.
        /// Check <see cref="DsFile.CdsErrMsg"/> for more information on the problem.
        /// </summary>
        ProblemSync = 2,

        /// <summary>
        /// This means the file has been successfully synchronized to CDS.
        /// </summary>
        Synchronized = 3,

        /// <summary>
        /// This indicates that the file has the CDS flag enabled and is awaiting synchronization.
        /// </summary>
        PendingSync = 4,

        /// <summary>
        /// This indicates that the file has the CDS flag disabled.
        /// This is a silent state and indicates that we will not attempt
        /// to synchronize this file during CDS file synchronization.
        /// </summary>
        SkipSync = 5,

        /// <summary>
        /// In this state file synchronization is temporarily disabled.
        /// </summary>
        TempDisabledSync = 6,

        /// <summary>
        /// In this state the file was synced to 100%. DiagnosticInfo also attained
        /// filesize and checksum of complete file.
        /// </summary>
        SyncSuccess100 = 7,

        /// <summary>
        /// In this state a File Sync failed, file will be tried again.
        /// </summary>
        SyncFail = 8,

        /// <summary>
        /// In this state the file was synced to 100%, but File Info
        /// filesize or checksum between the new copy and original file
        /// DIDN'T match, so the copy may not be complete or matching.
        /// </summary>
        SyncFail100 = 9
    }
}
