/*
 * Describes the inputs of an agent search filtered by agent ID and type, first, last and login
 * name, active and system flags, and role ID and name. Each construction adds nine new
 * WhereClause-tagged parameter objects to the inherited _paramsList. Nine static properties each
 * share one default instance, preset to WhereClause, across every caller. Each is rebuilt with the
 * type's default Role if it was set to null, and these statics are separate from the list entries.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchAgentsQueryParameters : QueryParameters
    {
        /// <summary>
        /// All nine entries are WhereClause and are appended in alphabetical order by type name.
        /// Constructing the class three times creates twenty-seven new parameter objects in total.
        /// </summary>
        public SearchAgentsQueryParameters()
            : base()
        {
            _paramsList.Add(new AgentIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new AgentTypeIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new FirstNameParameter()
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
            _paramsList.Add(new LastNameParameter()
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
        }

        /// <summary>
        /// This static AgentID object is created at type initialization and shared by every
        /// instance. The constructor's AgentIDParameter is a different object.
        /// </summary>
        private static AgentIDParameter _agentID = new AgentIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static AgentIDParameter AgentID
        {
            get
            {
                // The rebuild happens only after a null assignment. The new object skips the
                // initializer, so it does not carry WhereClause.
                if (_agentID == null)
                {
                    _agentID = new AgentIDParameter();
                }
                return _agentID;
            }
            // A non-null assignment replaces the shared object for all callers of
            // SearchAgentsQueryParameters.AgentID.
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

        private static FirstNameParameter _firstName = new FirstNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static FirstNameParameter FirstName
        {
            get
            {
                if (_firstName == null)
                {
                    _firstName = new FirstNameParameter();
                }
                return _firstName;
            }
            set
            {
                _firstName = value;
            }
        }

        /// <summary>
        /// The IsActive and IsSystem flags each get their own static WhereClause default,
        /// independent of each other.
        /// </summary>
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

        private static LastNameParameter _lastName = new LastNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static LastNameParameter LastName
        {
            get
            {
                if (_lastName == null)
                {
                    _lastName = new LastNameParameter();
                }
                return _lastName;
            }
            set
            {
                _lastName = value;
            }
        }

        /// <summary>
        /// The LoginName default is shared process-wide and is separate from the LoginNameParameter
        /// the constructor adds to _paramsList.
        /// </summary>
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

        /// <summary>
        /// RoleID and RoleName are separate parameters. Setting one has no effect on the other.
        /// </summary>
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
                    // The same null repair applies here: the replacement RoleNameParameter has the
                    // type's default Role.
                    _roleName = new RoleNameParameter();
                }
                return _roleName;
            }
            set
            {
                _roleName = value;
            }
        }
    }
}
