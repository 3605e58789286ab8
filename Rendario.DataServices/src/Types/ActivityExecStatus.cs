#region Using Statements

using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// These numbers are stored in the database as integers, so a value must never be reused or
    /// renumbered. The order is not a lifecycle: the recoverable states (15–17) and the waiting
    /// states (18–24) were appended after Completed (14). That means a check such as "status &gt;=
    /// Completed" does not mean the run is finished.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum ActivityExecStatus : int
    {
        /// <summary>
        /// Used to tell system the ActivityExecStatusType hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Means the Activity Execution has been created.
        /// </summary>
        Created = 1,

        /// <summary>
        /// Means the Activity Execution has begun setting up.
        /// </summary>
        Pending = 2,

        /// <summary>
        /// Means the Activity Execution is starting.
        /// </summary>
        Starting = 3,

        /// <summary>
        /// Means the Activity Execution has started.
        /// </summary>
        Started = 4,

        /// <summary>
        /// Means the Activity Execution has begun preparation to pause.
        /// </summary>
        Pausing = 5,

        /// <summary>
        /// Means the Activity Execution has been paused.
        /// </summary>
        Paused = 6,

        /// <summary>
        /// Means the Activity Execution has begun preparation to abort.
        /// </summary>
        Aborting = 7,

        /// <summary>
        /// Means the Activity Execution has been aborted.
        /// </summary>
        Aborted = 8,

        /// <summary>
        /// Means the Activity Execution has begun preparation to stop.
        /// </summary>
        Stopping = 9,

        /// <summary>
        /// Means the Activity Execution has been stopped manually.
        /// </summary>
        Stopped = 10,

        /// <summary>
        /// Means the Activity Execution has been cancelled.
        /// </summary>
        Cancelled = 11,

        /// <summary>
        /// Means the Activity Execution has run to completion but encountered warnings.
        /// </summary>
        CompletedWithWarnings = 12,

        /// <summary>
        /// Means the Activity Execution has run to completion but encountered errors.
        /// </summary>
        CompletedWithErrors = 13,

        /// <summary>
        /// Means the Activity Execution has succeeded and run to completion.
        /// </summary>
        Completed = 14,

        /// <summary>
        /// Means the Activity Execution stopped because of an error type that is recoverable with some manual intervention by an Operator.
        /// </summary>
        StartedManuallyRecoverable = 15,

        /// <summary>
        /// Means the Activity Execution failed and is available for an Operator to take some manual action.
        /// </summary>
        FailedManuallyRecoverable = 16,

        /// <summary>
        /// Means the Activity Execution stopped because of an error type that is recoverable without manual intervention by an Operator.
        /// </summary>
        FailedAutomaticallyRecoverable = 17,


        /// <summary>
        /// Means the Activity Execution is pending a sample.
        /// </summary>
        PendingSample = 18,

        /// <summary>
        /// Means the Activity Execution is waiting for a trigger such as a PlasmaClean event.
        /// </summary>
        WaitingForStart = 19,

        /// <summary>
        /// Means the Activity Execution's sample was lost.
        /// </summary>
        SampleLost = 20,

        /// <summary>
        /// Means the Activity Execution's sample was skipped.
        /// </summary>
        Skipped = 21,

        /// <summary>
        /// Means the Activity Execution has been selected but not yet started.
        /// </summary>
        Selected = 22,

        /// <summary>
        /// Means the instrument state has passed the Pending stage and is in the process of gathering resources to run a Diagnostic Module.
        /// </summary>
        SettingUp = 23,

        /// <summary>
        /// Means the Activity Execution is waiting for some manual input.
        /// </summary>
        WaitingForManualInput = 24,
    }
}
