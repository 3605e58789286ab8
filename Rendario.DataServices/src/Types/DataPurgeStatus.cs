using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// This class contains information about DataServices Database and File Recycle Status
    /// </summary>
    [DataContract]
    public class DataPurgeStatus
    {
        /// <summary>
        /// Whether DataPurge Process is Enabled.
        /// </summary>
        [DataMember]
        public bool IsEnabled { get; set; }

        /// <summary>
        /// IsRecycler is set to autostart.
        /// </summary>
        [DataMember]
        public bool IsSetToAutoStart { get; set; }

        /// <summary>
        /// Whether Purging is running.
        /// </summary>
        [DataMember]
        public bool IsRunning { get; set; }

        /// <summary>
        /// Timestamp when DSData is started at.
        /// If not running, this datetime will be MinValue for DSData.
        /// </summary>
        [DataMember]
        public DateTimeOffset StartedRunningAt { get; set; }

        /// <summary>
        /// Tells what is running.
        /// </summary>
        [DataMember]
        public string RunningPurgeType { get; set; }

        // Db Purge Related
        //////////////////////////////////
        /// <summary>
        /// The Datetimeoffset when the last Database Purging was run.
        /// When this is updated, file purging is not running (it'll only start on the next run).
        /// </summary>
        [DataMember]
        public DateTimeOffset LastDBPurgeStartedAt { get; set; }

        /// <summary>
        /// How long the last Database Purging process took to complete.
        /// May be updated while purging is being executed.
        /// </summary>
        [DataMember]
        public TimeSpan LastDBPurgeDuration { get; set; }


        // File Purge Related
        //////////////////////////////////

        /// <summary>
        /// The Datetimeoffset when the last File Purging was run.
        /// When this is updated, database purging is not running (it'll only start on the next run).
        /// </summary>
        [DataMember]
        public DateTimeOffset LastFilePurgeStartedAt { get; set; }

        /// <summary>
        /// How long the last File Purging process took to complete.
        /// May be updated while purging is being executed.
        /// </summary>
        [DataMember]
        public TimeSpan LastFilePurgeDuration { get; set; }
    }
}
