using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// DsRole class for an Agent (an entity that can do things in the DataServices system). 
    /// All properties and methods in this class are for use by the Security service. 
    /// </summary>
    [DataContract]
    public class DsRole : Agent
    {
        #region Constructors

        /// <summary>
        /// Which type of Agent this is, i.e. Role.
        /// </summary>
        internal override AgentType Type
        {
            // Marks this agent as a role. The base Agent reports Unknown.
            get { return AgentType.Role; }
        }

        #endregion

        #region Instance Methods

        #region Permissions

        /// <summary>
        /// List of securables with permissions assigned to this role.
        /// </summary>
        [DataMember]
        public List<AgentPermission> AssignedPermissions { get; set; }

        #endregion

        #endregion

        #region Static Methods
        /// <summary>
        /// Get a DsRole object representing the Role with the specified identifier.
        /// </summary>
        /// <param name="agentID">a DSID returned from a Service call and used to uniquely identify a particular agent.</param>
        /// <returns>The Role object matching the ID, or null if ID is invalid.</returns>
        public new static DsRole Get(DSID agentID)
        {
            // This is a direct cast. If the ID belongs to a user, it throws InvalidCastException.
            // A null result passes through as null.
            return (DsRole)DSInstance.Service.SecurityMethods.GetAgent(agentID);
        }


        /// <summary>
        /// Get a DsRole object based on the LoginName specified.
        /// </summary>
        /// <param name="loginName">Role LoginName</param>
        /// <returns>The Role matching the name, or null if not found.</returns>
        public new static DsRole Get(string loginName)
        {
            // Same cast rule: a login name that belongs to a user throws InvalidCastException
            // instead of returning null.
            return (DsRole)DSInstance.Service.SecurityMethods.GetAgent(loginName);
        }

        #endregion
    }
}
