using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// DSUser class for an Agent (an entity that can do things in the DataServices system). 
    /// All properties and methods in this class are for use by the Security service. 
    /// </summary>
    [DataContract]
    public class DsUser : Agent
    {
        #region Static Members

        /// <summary>
        /// Get a DsUser object representing the User with the specified identifier.
        /// </summary>
        /// <param name="agentID">
        /// a DSID returned from a Service call and used to uniquely identify a particular agent.</param>
        /// <returns>The User or object matching the ID, or null if ID is invalid.</returns>
        public new static DsUser Get(DSID agentID)
        {
            // This is a direct cast. An ID that names a role throws InvalidCastException. A null
            // result stays null.
            return (DsUser)DSInstance.Service.SecurityMethods.GetAgent(agentID);
        }

        /// <summary>
        /// Get a DsUser object based on the LoginName specified.
        /// </summary>
        /// <param name="loginName">User LoginName</param>
        /// <returns>The User matching the name, or null if not found.</returns>
        public new static DsUser Get(string loginName)
        {
            // Same as above: a role's login name throws InvalidCastException rather than returning
            // null.
            return (DsUser)DSInstance.Service.SecurityMethods.GetAgent(loginName);
        }

        #endregion

        internal override AgentType Type
        {
            get { return AgentType.User; }
        }

        #region Data Contract Members

        /// <summary>
        /// Shared by FirstName and LastName. The limit counts UTF-16 code units. Null is accepted,
        /// and an over-long value leaves the old value in place.
        /// </summary>
        private const int NameMaxLength = 50;
        private string _firstName;
        /// <summary>
        /// The user's first name.
        /// </summary>
        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value != null && value.Length > NameMaxLength) throw new DSArgumentException(
                    "FirstName must be no longer than " + NameMaxLength + " characters.");
                _firstName = value;
            }
        }

        private string _lastName;
        /// <summary>
        /// The user's last name.
        /// </summary>
        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value != null && value.Length > NameMaxLength) throw new DSArgumentException(
                    "LastName must be no longer than " + NameMaxLength + " characters.");
                _lastName = value;
            }
        }

        /// <summary>
        /// The roles assigned to this user.
        /// </summary>
        [DataMember]
        public List<DsRole> Roles { get; set; }

        /// <summary>
        /// Permissions inherited from all roles assigned to this user.
        /// </summary>
        [DataMember]
        public List<AgentPermission> InheritedPermissions { get; set; }

        /// <summary>
        /// Get the full name of the user that displays the login name and firstname and lastname "memberName (firstname lastname)".
        /// </summary>
        public override string FullDisplayName
        {
            get
            {
                string userFullDisplayName = string.Empty;
                // The suffix uses only the non-empty parts. Login "abc" with first "Ann" and no
                // last name gives "abc (Ann)". With both empty it gives "abc".
                if (!string.IsNullOrEmpty(FirstName) && !string.IsNullOrEmpty(LastName))
                {
                    userFullDisplayName = string.Format(" ({0} {1})", FirstName, LastName);
                }
                else if (!string.IsNullOrEmpty(FirstName) && string.IsNullOrEmpty(LastName))
                {
                    userFullDisplayName = string.Format(" ({0})", FirstName);
                }
                else if (string.IsNullOrEmpty(FirstName) && !string.IsNullOrEmpty(LastName))
                {
                    userFullDisplayName = string.Format(" ({0})", LastName);
                }
                // A null LoginName concatenates as empty, so the result can begin with " (".
                return LoginName + userFullDisplayName;
            }
        }
        #endregion
    }
}
