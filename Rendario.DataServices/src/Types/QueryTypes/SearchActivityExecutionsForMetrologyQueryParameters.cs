/*
 * Describes the inputs of a search over activity executions for metrology. The filters are
 * execution type, status, activity ID, name and version, application scope, node name, parent ID
 * and status update time. Each construction appends nine new WhereClause-tagged parameter objects
 * to the inherited _paramsList. Nine static properties expose one shared default per type, preset
 * to WhereClause. They are recreated with the type's default Role if set to null, and they are
 * separate objects from the list entries.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchActivityExecutionsForMetrologyQueryParameters : QueryParameters
    {
        /// <summary>
        /// Every parameter here is tagged WhereClause; none uses SetVariables. Entries go in
        /// alphabetical order by type name, so after one construction _paramsList ends with
        /// ActivityExecTypeID first and StatusUpdatedDatetime last of the nine.
        /// </summary>
        public SearchActivityExecutionsForMetrologyQueryParameters()
            : base()
        {
            _paramsList.Add(new ActivityExecTypeIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityExecutionStatusParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityVersionIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ApplicationScopeIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new NodeNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ParentIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new StatusUpdatedDatetimeParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }

        /// <summary>
        /// This static default is created once per process and shared by every instance and caller.
        /// The constructor's ActivityExecTypeIDParameter is a separate object.
        /// </summary>
        private static ActivityExecTypeIDParameter _activityExecTypeID = new ActivityExecTypeIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityExecTypeIDParameter ActivityExecTypeID
        {
            get
            {
                // Null is repaired on read. The new object has no WhereClause assignment, so its
                // Role is the type's default.
                if (_activityExecTypeID == null)
                {
                    _activityExecTypeID = new ActivityExecTypeIDParameter();
                }
                return _activityExecTypeID;
            }
            // Assigning a value swaps the shared object for every later reader of
            // ActivityExecTypeID. Assigning null defers to the getter's rebuild.
            set
            {
                _activityExecTypeID = value;
            }
        }

        private static ActivityExecutionStatusParameter _activityExecutionStatus = new ActivityExecutionStatusParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityExecutionStatusParameter ActivityExecutionStatus
        {
            get
            {
                if (_activityExecutionStatus == null)
                {
                    _activityExecutionStatus = new ActivityExecutionStatusParameter();
                }
                return _activityExecutionStatus;
            }
            set
            {
                _activityExecutionStatus = value;
            }
        }

        private static ActivityIDParameter _activityID = new ActivityIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityIDParameter ActivityID
        {
            get
            {
                if (_activityID == null)
                {
                    _activityID = new ActivityIDParameter();
                }
                return _activityID;
            }
            set
            {
                _activityID = value;
            }
        }

        private static ActivityNameParameter _activityName = new ActivityNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityNameParameter ActivityName
        {
            get
            {
                if (_activityName == null)
                {
                    _activityName = new ActivityNameParameter();
                }
                return _activityName;
            }
            set
            {
                _activityName = value;
            }
        }

        /// <summary>
        /// ActivityVersionID sits alongside ActivityID and ActivityName. The three are independent
        /// WhereClause parameters, and none of them is derived from another.
        /// </summary>
        private static ActivityVersionIDParameter _activityVersionID = new ActivityVersionIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityVersionIDParameter ActivityVersionID
        {
            get
            {
                if (_activityVersionID == null)
                {
                    _activityVersionID = new ActivityVersionIDParameter();
                }
                return _activityVersionID;
            }
            set
            {
                _activityVersionID = value;
            }
        }

        private static ApplicationScopeIDParameter _applicationScopeID = new ApplicationScopeIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ApplicationScopeIDParameter ApplicationScopeID
        {
            get
            {
                if (_applicationScopeID == null)
                {
                    _applicationScopeID = new ApplicationScopeIDParameter();
                }
                return _applicationScopeID;
            }
            set
            {
                _applicationScopeID = value;
            }
        }

        /// <summary>
        /// NodeName holds its own static object for this class. Other query parameter classes keep
        /// their own separate static NodeName defaults.
        /// </summary>
        private static NodeNameParameter _nodeName = new NodeNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static NodeNameParameter NodeName
        {
            get
            {
                if (_nodeName == null)
                {
                    _nodeName = new NodeNameParameter();
                }
                return _nodeName;
            }
            set
            {
                _nodeName = value;
            }
        }

        private static ParentIDParameter _parentID = new ParentIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ParentIDParameter ParentID
        {
            get
            {
                // As with the other properties, reading after a null assignment yields a fresh
                // ParentIDParameter without the WhereClause role.
                if (_parentID == null)
                {
                    _parentID = new ParentIDParameter();
                }
                return _parentID;
            }
            set
            {
                _parentID = value;
            }
        }

        /// <summary>
        /// The status update time filter is initialized once with WhereClause and then shared
        /// process-wide through StatusUpdatedDatetime.
        /// </summary>
        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static StatusUpdatedDatetimeParameter StatusUpdatedDatetime
        {
            get
            {
                if (_statusUpdatedDatetime == null)
                {
                    _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter();
                }
                return _statusUpdatedDatetime;
            }
            set
            {
                _statusUpdatedDatetime = value;
            }
        }
    }
}
