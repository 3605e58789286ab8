using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Records a file operation, or a batch of them, as an activity execution.
    /// </summary>
    [DataContract]
    public class DataOperationActivityExecution : ActivityExecution
    {
        internal override ActivityExecutionType ActivityExecutionType => ActivityExecutionType.DataOperation;

        /// <summary>
        /// Use MAKEFILE or DELETEFILE. Checked against supported types for constraint and blocked if not supported. 
        /// May have other types supported in the future.
        /// </summary>
        [DataMember]
        public DataOperationType DataOperationType { get; set; }

        /// <summary>
        /// The path to the file that was created or deleted as appropriate for the DataOperationType
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }

        /// <summary>
        /// The total number of files in a batch DataOperation
        /// </summary>
        [DataMember]
        public int? TotalCount { get; set; }

        /// <summary>
        /// The number of failed file operations in a batch DataOperation
        /// </summary>
        [DataMember]
        public int? FailedCount { get; set; }

        /// <summary>
        /// The number of files ignored in a batch DataOperation
        /// </summary>
        [DataMember]
        public int? IgnoredCount { get; set; }

        /// <summary>
        /// The Source is the full path to the source with this DataOperation XML 
        /// ("Source" is DSClient return object in dllimport)
        /// </summary>
        [DataMember]
        public string Source { get; set; }

        /// <summary>
        /// The Target is the full path to the target with this DataOperation XML
        /// ("Target" is DSClient return object in dllimport)
        /// </summary>
        [DataMember]
        public string Target { get; set; }
    }
}
