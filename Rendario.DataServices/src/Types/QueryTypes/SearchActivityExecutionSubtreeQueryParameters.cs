/*
 * Declares the filters for an activity-execution subtree search as a QueryParameters subclass that
 * takes part in data-contract serialization. Each parameter kind exists twice. The first copy is a
 * class-wide static object reached through a static property. The second is a per-instance object
 * that the constructor appends to the inherited _paramsList. The static objects start with their
 * Role already set and are shared by every instance, while the list entries are built new for each
 * instance, so a value put on one copy never shows up on the other. Of the nineteen parameters,
 * eighteen use WhereClause and only DBID uses SetVariables.
 */
using System.Runtime.Serialization;
using Rendario.DataServices;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// DataContract opts the type into data-contract serialization, in which only members carrying
    /// DataMember take part.
    /// </summary>
    [DataContract]
    public class SearchActivityExecutionSubtreeQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static, so one object serves every instance of this class and every caller. It is built
        /// once, when the class is initialized, and the object initializer sets its Role to
        /// WhereClause.
        /// </summary>
        private static ActivityExecutionStatusParameter _activityExecutionStatus = new ActivityExecutionStatusParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        /// <summary>
        /// The field initializer fills this before any static member is used. Its getter's null
        /// check therefore only fires after a caller has assigned null through the setter.
        /// </summary>
        private static ActivityIDParameter _activityID = new ActivityIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityNameParameter _activityName = new ActivityNameParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityTypeIDParameter _activityTypeID = new ActivityTypeIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityVersionIDParameter _activityVersionID = new ActivityVersionIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ApplicationScopeIDParameter _applicationScopeID = new ApplicationScopeIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static CreatedDatetimeParameter _createdDatetime = new CreatedDatetimeParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        /// <summary>
        /// DBID is the only field here given SetVariables instead of WhereClause. The constructor's
        /// DBID list entry uses the same role, so the two copies agree.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter
        {
            Role = ParameterRole.SetVariables
        };
        
        private static LocationNameParameter _locationName = new LocationNameParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static NodeLabelParameter _nodeLabel = new NodeLabelParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static OffsetXParameter _offsetX = new OffsetXParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static OffsetYParameter _offsetY = new OffsetYParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ProcessRoleIDParameter _processRoleID = new ProcessRoleIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        /// <summary>
        /// Starts tagged WhereClause like the rest. The field holds only the parameter object, and
        /// nothing in this class checks or limits the depth value placed on it.
        /// </summary>
        private static RecursionDepthParameter _recursionDepth = new RecursionDepthParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static RootActivityExecIDParameter _rootActivityExecID = new RootActivityExecIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static RootActivityExecLotIDParameter _rootActivityExecLotID = new RootActivityExecLotIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static RootActivityExecTrackingIDParameter _rootActivityExecTrackingID = new RootActivityExecTrackingIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static RootActivityExecWaferIDParameter _rootActivityExecWaferID = new RootActivityExecWaferIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        /// <summary>
        /// DataMember marks the property for data-contract serialization. The property is static,
        /// so it reads and writes the shared field rather than any state of a particular instance.
        /// </summary>
        [DataMember]
        public static ActivityExecutionStatusParameter ActivityExecutionStatus
        {
            get
            {
                // True only after the setter has stored null. For example, ActivityExecutionStatus
                // = null followed by a read creates a new ActivityExecutionStatusParameter, stores
                // it and returns it, and every later read returns that same object until the
                // setter runs again.
                if (_activityExecutionStatus == null)
                {
                    // The replacement comes from a plain constructor, so it does not get the
                    // WhereClause role that the field initializer assigned. Its Role is whatever
                    // the parameter type starts with.
                    _activityExecutionStatus = new ActivityExecutionStatusParameter();
                }
                
                return _activityExecutionStatus;
            }
            // Stores the value as given, null included, with no role or value check. The change is
            // seen at once by every instance and every other caller of this property.
            set { _activityExecutionStatus = value; }
        }
        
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
            set { _activityID = value; }
        }
        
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
            set { _activityName = value; }
        }
        
        [DataMember]
        public static ActivityTypeIDParameter ActivityTypeID
        {
            get
            {
                if (_activityTypeID == null)
                {
                    _activityTypeID = new ActivityTypeIDParameter();
                }
                
                return _activityTypeID;
            }
            set { _activityTypeID = value; }
        }
        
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
            set { _activityVersionID = value; }
        }
        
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
            set { _applicationScopeID = value; }
        }
        
        [DataMember]
        public static CreatedDatetimeParameter CreatedDatetime
        {
            get
            {
                if (_createdDatetime == null)
                {
                    _createdDatetime = new CreatedDatetimeParameter();
                }
                
                return _createdDatetime;
            }
            set { _createdDatetime = value; }
        }
        
        [DataMember]
        public static DBIDParameter DBID
        {
            get
            {
                if (_dBID == null)
                {
                    // As in the other getters, a recreated DBIDParameter is built without the
                    // SetVariables role that its field initializer assigned.
                    _dBID = new DBIDParameter();
                }
                
                return _dBID;
            }
            set { _dBID = value; }
        }
        
        [DataMember]
        public static LocationNameParameter LocationName
        {
            get
            {
                if (_locationName == null)
                {
                    _locationName = new LocationNameParameter();
                }
                
                return _locationName;
            }
            set { _locationName = value; }
        }
        
        [DataMember]
        public static NodeLabelParameter NodeLabel
        {
            get
            {
                if (_nodeLabel == null)
                {
                    _nodeLabel = new NodeLabelParameter();
                }
                
                return _nodeLabel;
            }
            set { _nodeLabel = value; }
        }
        
        [DataMember]
        public static OffsetXParameter OffsetX
        {
            get
            {
                if (_offsetX == null)
                {
                    _offsetX = new OffsetXParameter();
                }
                
                return _offsetX;
            }
            set { _offsetX = value; }
        }
        
        [DataMember]
        public static OffsetYParameter OffsetY
        {
            get
            {
                if (_offsetY == null)
                {
                    _offsetY = new OffsetYParameter();
                }
                
                return _offsetY;
            }
            set { _offsetY = value; }
        }
        
        [DataMember]
        public static ProcessRoleIDParameter ProcessRoleID
        {
            get
            {
                if (_processRoleID == null)
                {
                    _processRoleID = new ProcessRoleIDParameter();
                }
                
                return _processRoleID;
            }
            set { _processRoleID = value; }
        }
        
        [DataMember]
        public static RecursionDepthParameter RecursionDepth
        {
            get
            {
                if (_recursionDepth == null)
                {
                    _recursionDepth = new RecursionDepthParameter();
                }
                
                return _recursionDepth;
            }
            set { _recursionDepth = value; }
        }
        
        /// <summary>
        /// The four RootActivityExec properties follow the same lazy-recreate pattern, each over
        /// its own static field. Replacing one leaves the other three as they were.
        /// </summary>
        [DataMember]
        public static RootActivityExecIDParameter RootActivityExecID
        {
            get
            {
                if (_rootActivityExecID == null)
                {
                    _rootActivityExecID = new RootActivityExecIDParameter();
                }
                
                return _rootActivityExecID;
            }
            set { _rootActivityExecID = value; }
        }
        
        [DataMember]
        public static RootActivityExecLotIDParameter RootActivityExecLotID
        {
            get
            {
                if (_rootActivityExecLotID == null)
                {
                    _rootActivityExecLotID = new RootActivityExecLotIDParameter();
                }
                
                return _rootActivityExecLotID;
            }
            set { _rootActivityExecLotID = value; }
        }
        
        [DataMember]
        public static RootActivityExecTrackingIDParameter RootActivityExecTrackingID
        {
            get
            {
                if (_rootActivityExecTrackingID == null)
                {
                    _rootActivityExecTrackingID = new RootActivityExecTrackingIDParameter();
                }
                
                return _rootActivityExecTrackingID;
            }
            set { _rootActivityExecTrackingID = value; }
        }
        
        [DataMember]
        public static RootActivityExecWaferIDParameter RootActivityExecWaferID
        {
            get
            {
                if (_rootActivityExecWaferID == null)
                {
                    _rootActivityExecWaferID = new RootActivityExecWaferIDParameter();
                }
                
                return _rootActivityExecWaferID;
            }
            set { _rootActivityExecWaferID = value; }
        }
        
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
            set { _statusUpdatedDatetime = value; }
        }
        
        /// <summary>
        /// base() runs before this body, so the entries below are appended after whatever the
        /// QueryParameters constructor leaves in _paramsList.
        /// </summary>
        public SearchActivityExecutionSubtreeQueryParameters() : base()
        {
            // Each Add builds a new parameter object, separate from the static field of the same
            // type. A value set on the static ActivityExecutionStatus property does not appear in
            // this list entry, and the reverse holds too. Entries go in alphabetical order of type
            // name, nineteen per instance.
            _paramsList.Add(new ActivityExecutionStatusParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityNameParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityTypeIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityVersionIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ApplicationScopeIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new CreatedDatetimeParameter
            {
                Role = ParameterRole.WhereClause
            });
            // DBID again takes SetVariables, matching its static field. Every other entry in this
            // list uses WhereClause.
            _paramsList.Add(new DBIDParameter
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new LocationNameParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new NodeLabelParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new OffsetXParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new OffsetYParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ProcessRoleIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            // Like every other entry, RecursionDepth is a fresh object per instance. Two instances
            // never share a list entry, even though they share all nineteen static properties.
            _paramsList.Add(new RecursionDepthParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RootActivityExecIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RootActivityExecLotIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RootActivityExecTrackingIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RootActivityExecWaferIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            // Last of the nineteen entries. The list now holds one object of each parameter type
            // declared above, and none of them is the object held by a static field.
            _paramsList.Add(new StatusUpdatedDatetimeParameter
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
