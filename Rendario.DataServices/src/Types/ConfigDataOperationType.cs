#region Using Statements

using System.ComponentModel;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// This is a subset of DataOperationType with the same numbers (6, 7, 10), so a value cast to
    /// DataOperationType keeps its meaning.
    /// </summary>
    public enum ConfigDataOperationType : int
    {
        /// <summary>
        /// 0 means unset, as in DataOperationType.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Describes an ActivitExecution for which the DataOperationType is of type DatabaseUpdate.
        /// </summary>
        [Description("DatabaseUpdate")]
        DatabaseUpdate = 6,

        /// <summary>
        /// Describes an Activity Execution for which the DataOperationType is of type DatabaseDelete.
        /// </summary>
        [Description("DatabaseDelete")]
        DatabaseDelete = 7,

        /// <summary>
        /// Describes an Activity Execution for which the DataOperationType is of type DatabaseInsert.
        /// </summary>
        [Description("DatabaseInsert")]
        DatabaseInsert = 10
    }
}
