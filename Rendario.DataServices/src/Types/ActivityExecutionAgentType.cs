#region Using Statements

using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The values line up with AgentType, where User is 1 and System is 4, so values 2 and 3 are
    /// left unused here. Keep the two enums numerically aligned.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum ActivityExecutionAgentType : int
    {
        /// <summary>
        /// Used to tell system ActivityExecutionAgentType hasn't been set yet.
        /// </summary>        
        Unknown = 0,

        /// <summary>
        /// Means the ActivityExecutionAgentType is of human type.
        /// </summary>        
        User = 1,

        /// <summary>
        /// Means the ActivityExecutionAgentType is of automatic (system) type.
        /// </summary>        
        System = 4,
    }
}
