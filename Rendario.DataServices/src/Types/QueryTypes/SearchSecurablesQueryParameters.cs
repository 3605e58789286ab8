/*
 * Describes the inputs of a securables search with agent ID, agent type, active and system flags,
 * login name, role ID and name, and securable ID. Each construction appends eight new parameter
 * objects to the inherited _paramsList; AgentID is tagged SetVariables and the other seven
 * WhereClause. Static properties keep one shared default per type with the same roles. They are
 * rebuilt with the type's default Role if set to null, and they are separate from the list
 * entries.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchSecurablesQueryParameters : QueryParameters
    {
        public SearchSecurablesQueryParameters()
            : base()
        {
            // AgentID is SetVariables here, while SearchAgentsQueryParameters tags the same type
            // WhereClause. The role is chosen per query.
            _paramsList.Add(new AgentIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new AgentTypeIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new IsActiveParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new IsSystemParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new LoginNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RoleIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RoleNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new SecurableIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }

        /// <summary>
        /// The static AgentID default also uses SetVariables, matching the constructor's entry,
        /// though the two are different objects.
        /// </summary>
        private static AgentIDParameter _agentID = new AgentIDParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static AgentIDParameter AgentID
        {
            get
            {
                // After AgentID is set to null, this creates an AgentIDParameter with the type's
                // default Role, not SetVariables.
                if (_agentID == null)
                {
                    _agentID = new AgentIDParameter();
                }
                return _agentID;
            }
            // The assignment is static, so it changes AgentID for every
            // SearchSecurablesQueryParameters user in the process.
            set
            {
                _agentID = value;
            }
        }

        private static AgentTypeIDParameter _agentTypeID = new AgentTypeIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static AgentTypeIDParameter AgentTypeID
        {
            get
            {
                if (_agentTypeID == null)
                {
                    _agentTypeID = new AgentTypeIDParameter();
                }
                return _agentTypeID;
            }
            set
            {
                _agentTypeID = value;
            }
        }

        private static IsActiveParameter _isActive = new IsActiveParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static IsActiveParameter IsActive
        {
            get
            {
                if (_isActive == null)
                {
                    _isActive = new IsActiveParameter();
                }
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }

        private static IsSystemParameter _isSystem = new IsSystemParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static IsSystemParameter IsSystem
        {
            get
            {
                if (_isSystem == null)
                {
                    _isSystem = new IsSystemParameter();
                }
                return _isSystem;
            }
            set
            {
                _isSystem = value;
            }
        }

        private static LoginNameParameter _loginName = new LoginNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static LoginNameParameter LoginName
        {
            get
            {
                if (_loginName == null)
                {
                    _loginName = new LoginNameParameter();
                }
                return _loginName;
            }
            set
            {
                _loginName = value;
            }
        }

        private static RoleIDParameter _roleID = new RoleIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static RoleIDParameter RoleID
        {
            get
            {
                if (_roleID == null)
                {
                    _roleID = new RoleIDParameter();
                }
                return _roleID;
            }
            set
            {
                _roleID = value;
            }
        }

        private static RoleNameParameter _roleName = new RoleNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static RoleNameParameter RoleName
        {
            get
            {
                if (_roleName == null)
                {
                    _roleName = new RoleNameParameter();
                }
                return _roleName;
            }
            set
            {
                _roleName = value;
            }
        }

        /// <summary>
        /// SecurableID is the only parameter here that SearchAgentsQueryParameters does not also
        /// have. It is a WhereClause default created once at type initialization.
        /// </summary>
        private static SecurableIDParameter _securableID = new SecurableIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static SecurableIDParameter SecurableID
        {
            get
            {
                // The null repair follows the same pattern: the replacement object skips the
                // WhereClause initializer.
                if (_securableID == null)
                {
                    _securableID = new SecurableIDParameter();
                }
                return _securableID;
            }
            set
            {
                _securableID = value;
            }
        }
    }
}
