/*
 * Describes a second query's parameter set in the same two-copy form. Each parameter has a static,
 * lazily re-created object shared by every instance, plus a fresh object that each constructor
 * call adds to the inherited _paramsList. Unlike
 * QueryDsFileWithRootActivityExecAndSampleQueryParameters, whose parameters are all SetVariables,
 * the 30 here are split by role: 18 WhereClause and 12 SetVariables. Each static field carries the
 * same role as its constructor entry. Static and list objects are distinct, so a change to one is
 * not seen in the other.
 */
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// Adds no methods to QueryParameters; it exposes 30 static accessors and fills the inherited
    /// _paramsList in the constructor, and the role given to each parameter is what varies from one
    /// parameter to the next.
    /// </summary>
    [DataContract]
    public class SearchActivityExecutionsWithItemQueryParameters : QueryParameters
    {
        /// <summary>
        /// ActivityExecID is SetVariables, while RootActivityExecID further down is WhereClause;
        /// they are different parameter types with separate static objects.
        /// </summary>
        [DataMember]
        public static ActivityExecIDParameter ActivityExecID
        {
            get
            {
                // The field initializer already supplies an object, so this branch is reached only
                // after null has been assigned through the setter; the new instance is given no
                // Role, so it does not keep the SetVariables from the initializer.
                if (_activityExecID == null)
                {
                    _activityExecID = new ActivityExecIDParameter();
                }
                return _activityExecID;
            }
            // Takes any value, null included; a null is swapped for a fresh default instance on
            // the next get.
            set
            {
                _activityExecID = value;
            }
        }

        /// <summary>
        /// First WhereClause parameter; ActivityExecutionStatus has that role both in its static
        /// field and in its constructor entry.
        /// </summary>
        [DataMember]
        public static ActivityExecutionStatusParameter ActivityExecutionStatus
        {
            get
            {
                // As in every getter here, a replacement made after a null assignment skips the
                // Role, so it would carry the type's default role instead of the WhereClause given
                // by the initializer.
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

        /// <summary>
        /// ActivityID, ActivityName, ActivityTypeID and ActivityVersionID are all WhereClause, each
        /// with its own static object.
        /// </summary>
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
            set
            {
                _activityTypeID = value;
            }
        }

        /// <summary>
        /// ActivityTypeIDList is SetVariables while the single ActivityTypeID above is WhereClause,
        /// so the list form and the single form take different roles in this query.
        /// </summary>
        [DataMember]
        public static ActivityTypeIDListParameter ActivityTypeIDList
        {
            get
            {
                if (_activityTypeIDList == null)
                {
                    _activityTypeIDList = new ActivityTypeIDListParameter();
                }
                return _activityTypeIDList;
            }
            set
            {
                _activityTypeIDList = value;
            }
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
            set
            {
                _activityVersionID = value;
            }
        }

        /// <summary>
        /// ApplicationScopeID is WhereClause in both its field and its constructor entry.
        /// </summary>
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
        /// CreatedDatetime is WhereClause, whereas the CreatedOrStatusStartDtm and
        /// CreatedOrStatusEndDtm pair below is SetVariables; the three are separate objects and
        /// nothing here ties their values together.
        /// </summary>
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
            set
            {
                _createdDatetime = value;
            }
        }

        [DataMember]
        public static CreatedOrStatusEndDtmParameter CreatedOrStatusEndDtm
        {
            get
            {
                if (_createdOrStatusEndDtm == null)
                {
                    _createdOrStatusEndDtm = new CreatedOrStatusEndDtmParameter();
                }
                return _createdOrStatusEndDtm;
            }
            set
            {
                _createdOrStatusEndDtm = value;
            }
        }

        [DataMember]
        public static CreatedOrStatusStartDtmParameter CreatedOrStatusStartDtm
        {
            get
            {
                if (_createdOrStatusStartDtm == null)
                {
                    _createdOrStatusStartDtm = new CreatedOrStatusStartDtmParameter();
                }
                return _createdOrStatusStartDtm;
            }
            set
            {
                _createdOrStatusStartDtm = value;
            }
        }

        /// <summary>
        /// DBIDList is SetVariables here as in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters, but the two classes hold
        /// separate static objects.
        /// </summary>
        [DataMember]
        public static DBIDListParameter DBIDList
        {
            get
            {
                if (_dBIDList == null)
                {
                    _dBIDList = new DBIDListParameter();
                }
                return _dBIDList;
            }
            set
            {
                _dBIDList = value;
            }
        }

        /// <summary>
        /// DieID is WhereClause and has no counterpart in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters or
        /// SearchMetadataByDsFileQueryParameters.
        /// </summary>
        [DataMember]
        public static DieIDParameter DieID
        {
            get
            {
                if (_dieID == null)
                {
                    _dieID = new DieIDParameter();
                }
                return _dieID;
            }
            set
            {
                _dieID = value;
            }
        }

        /// <summary>
        /// FilterAgentID keeps SetVariables, the same role it has in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters.
        /// </summary>
        [DataMember]
        public static FilterAgentIDParameter FilterAgentID
        {
            get
            {
                if (_filterAgentID == null)
                {
                    _filterAgentID = new FilterAgentIDParameter();
                }
                return _filterAgentID;
            }
            set
            {
                _filterAgentID = value;
            }
        }

        /// <summary>
        /// GridID is WhereClause here but SetVariables in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters; each class has its own static
        /// field, so the two roles do not clash.
        /// </summary>
        [DataMember]
        public static GridIDParameter GridID
        {
            get
            {
                if (_gridID == null)
                {
                    _gridID = new GridIDParameter();
                }
                return _gridID;
            }
            set
            {
                _gridID = value;
            }
        }

        /// <summary>
        /// IsTopPerTool and TopN are both SetVariables; they are independent objects and nothing
        /// here checks one against the other.
        /// </summary>
        [DataMember]
        public static IsTopPerToolParameter IsTopPerTool
        {
            get
            {
                if (_isTopPerTool == null)
                {
                    _isTopPerTool = new IsTopPerToolParameter();
                }
                return _isTopPerTool;
            }
            set
            {
                _isTopPerTool = value;
            }
        }

        /// <summary>
        /// ItemID is SetVariables, matching its role in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters.
        /// </summary>
        [DataMember]
        public static ItemIDParameter ItemID
        {
            get
            {
                if (_itemID == null)
                {
                    _itemID = new ItemIDParameter();
                }
                return _itemID;
            }
            set
            {
                _itemID = value;
            }
        }

        /// <summary>
        /// LotID is WhereClause here, unlike its SetVariables role in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters.
        /// </summary>
        [DataMember]
        public static LotIDParameter LotID
        {
            get
            {
                if (_lotID == null)
                {
                    _lotID = new LotIDParameter();
                }
                return _lotID;
            }
            set
            {
                _lotID = value;
            }
        }

        /// <summary>
        /// NodeName is WhereClause; NodeNameParameter is a different type from the
        /// ActivityExecNodeNameParameter used by
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters.
        /// </summary>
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

        /// <summary>
        /// ProcessRoleID is WhereClause while ProcessRoleIDList below is SetVariables, the same
        /// single-versus-list split as ActivityTypeID and ActivityTypeIDList.
        /// </summary>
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
            set
            {
                _processRoleID = value;
            }
        }

        [DataMember]
        public static ProcessRoleIDListParameter ProcessRoleIDList
        {
            get
            {
                if (_processRoleIDList == null)
                {
                    _processRoleIDList = new ProcessRoleIDListParameter();
                }
                return _processRoleIDList;
            }
            set
            {
                _processRoleIDList = value;
            }
        }

        /// <summary>
        /// RootActivityExecID is WhereClause, in contrast to ActivityExecID at the top, which is
        /// SetVariables.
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
            set
            {
                _rootActivityExecID = value;
            }
        }

        /// <summary>
        /// SampleID is WhereClause in both its static field and its list entry.
        /// </summary>
        [DataMember]
        public static SampleIDParameter SampleID
        {
            get
            {
                if (_sampleID == null)
                {
                    _sampleID = new SampleIDParameter();
                }
                return _sampleID;
            }
            set
            {
                _sampleID = value;
            }
        }

        /// <summary>
        /// StatusIsTerminal and StatusUpdatedDatetime are both WhereClause, each with its own
        /// static object.
        /// </summary>
        [DataMember]
        public static StatusIsTerminalParameter StatusIsTerminal
        {
            get
            {
                if (_statusIsTerminal == null)
                {
                    _statusIsTerminal = new StatusIsTerminalParameter();
                }
                return _statusIsTerminal;
            }
            set
            {
                _statusIsTerminal = value;
            }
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
            set
            {
                _statusUpdatedDatetime = value;
            }
        }

        /// <summary>
        /// TopN is SetVariables; its static object is shared by every instance, so a value one
        /// caller sets is what the next caller of TopN reads unless it is set again.
        /// </summary>
        [DataMember]
        public static TopNParameter TopN
        {
            get
            {
                if (_topN == null)
                {
                    _topN = new TopNParameter();
                }
                return _topN;
            }
            set
            {
                _topN = value;
            }
        }

        [DataMember]
        public static TrackingIDParameter TrackingID
        {
            get
            {
                if (_trackingID == null)
                {
                    _trackingID = new TrackingIDParameter();
                }
                return _trackingID;
            }
            set
            {
                _trackingID = value;
            }
        }

        /// <summary>
        /// UpdCache is SetVariables and, like every property here, is static and settable by any
        /// caller.
        /// </summary>
        [DataMember]
        public static UpdCacheParameter UpdCache
        {
            get
            {
                if (_updCache == null)
                {
                    _updCache = new UpdCacheParameter();
                }
                return _updCache;
            }
            set
            {
                _updCache = value;
            }
        }

        /// <summary>
        /// UserName is WhereClause in both its static field and its constructor entry.
        /// </summary>
        [DataMember]
        public static UserNameParameter UserName
        {
            get
            {
                if (_userName == null)
                {
                    _userName = new UserNameParameter();
                }
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// WaferID is WhereClause here but SetVariables in
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters.
        /// </summary>
        [DataMember]
        public static WaferIDParameter WaferID
        {
            get
            {
                if (_waferID == null)
                {
                    _waferID = new WaferIDParameter();
                }
                return _waferID;
            }
            set
            {
                _waferID = value;
            }
        }

        #region Private Members
        /// <summary>
        /// Static backing fields, each created once at type initialization with the role shown; the
        /// constructor adds separate objects with matching roles to _paramsList, not these.
        /// </summary>
        private static ActivityExecIDParameter _activityExecID = new ActivityExecIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        /// <summary>
        /// From here the role varies field by field, and each field's role must match the one its
        /// constructor entry uses.
        /// </summary>
        private static ActivityExecutionStatusParameter _activityExecutionStatus = new ActivityExecutionStatusParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static ActivityIDParameter _activityID = new ActivityIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static ActivityNameParameter _activityName = new ActivityNameParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static ActivityTypeIDParameter _activityTypeID = new ActivityTypeIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        /// <summary>
        /// The list-form field takes SetVariables while _activityTypeID just above takes
        /// WhereClause.
        /// </summary>
        private static ActivityTypeIDListParameter _activityTypeIDList = new ActivityTypeIDListParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static ActivityVersionIDParameter _activityVersionID = new ActivityVersionIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static ApplicationScopeIDParameter _applicationScopeID = new ApplicationScopeIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        /// <summary>
        /// _createdDatetime is WhereClause, while the two created-or-status fields after it are
        /// SetVariables.
        /// </summary>
        private static CreatedDatetimeParameter _createdDatetime = new CreatedDatetimeParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static CreatedOrStatusEndDtmParameter _createdOrStatusEndDtm = new CreatedOrStatusEndDtmParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static CreatedOrStatusStartDtmParameter _createdOrStatusStartDtm = new CreatedOrStatusStartDtmParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static DBIDListParameter _dBIDList = new DBIDListParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static DieIDParameter _dieID = new DieIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static FilterAgentIDParameter _filterAgentID = new FilterAgentIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        /// <summary>
        /// This class initializes _gridID with WhereClause, unlike the _gridID of
        /// QueryDsFileWithRootActivityExecAndSampleQueryParameters.
        /// </summary>
        private static GridIDParameter _gridID = new GridIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static IsTopPerToolParameter _isTopPerTool = new IsTopPerToolParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static ItemIDParameter _itemID = new ItemIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static LotIDParameter _lotID = new LotIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static NodeNameParameter _nodeName = new NodeNameParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static ProcessRoleIDParameter _processRoleID = new ProcessRoleIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        /// <summary>
        /// _processRoleIDList is SetVariables, while _processRoleID above it is WhereClause.
        /// </summary>
        private static ProcessRoleIDListParameter _processRoleIDList = new ProcessRoleIDListParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static RootActivityExecIDParameter _rootActivityExecID = new RootActivityExecIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static SampleIDParameter _sampleID = new SampleIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static StatusIsTerminalParameter _statusIsTerminal = new StatusIsTerminalParameter()
        {
            Role = ParameterRole.WhereClause
        };
        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter()
        {
            Role = ParameterRole.WhereClause
        };
        /// <summary>
        /// _topN, _trackingID and _updCache form a run of SetVariables fields before the last two,
        /// which are WhereClause.
        /// </summary>
        private static TopNParameter _topN = new TopNParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static TrackingIDParameter _trackingID = new TrackingIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static UpdCacheParameter _updCache = new UpdCacheParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static UserNameParameter _userName = new UserNameParameter()
        {
            Role = ParameterRole.WhereClause
        };
        /// <summary>
        /// Last field; its WhereClause role matches the WaferIDParameter that the constructor adds
        /// last.
        /// </summary>
        private static WaferIDParameter _waferID = new WaferIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        #endregion

        /// <summary>
        /// Runs on each construction and adds 30 new parameters to the inherited _paramsList, 18
        /// with WhereClause and 12 with SetVariables; they are fresh objects, distinct from the
        /// static ones, so the list does not reflect values set through the static properties.
        /// </summary>
        public SearchActivityExecutionsWithItemQueryParameters()
        {
            // Added in the same alphabetical order as the fields, from ActivityExecID to WaferID,
            // each with the same role as its field.
            _paramsList.Add(new ActivityExecIDParameter()
            {
                Role = ParameterRole.SetVariables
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
            _paramsList.Add(new ActivityTypeIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // The ActivityTypeIDList entry is SetVariables and follows the WhereClause
            // ActivityTypeID entry.
            _paramsList.Add(new ActivityTypeIDListParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new ActivityVersionIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ApplicationScopeIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new CreatedDatetimeParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // The created-or-status pair goes in end first, then start, following name order.
            _paramsList.Add(new CreatedOrStatusEndDtmParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new CreatedOrStatusStartDtmParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new DBIDListParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new DieIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new FilterAgentIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // This GridID entry is WhereClause, consistent with this class's static _gridID.
            _paramsList.Add(new GridIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new IsTopPerToolParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new ItemIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new LotIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new NodeNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ProcessRoleIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // The ProcessRoleIDList entry is SetVariables and follows the WhereClause
            // ProcessRoleID entry.
            _paramsList.Add(new ProcessRoleIDListParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RootActivityExecIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new SampleIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new StatusIsTerminalParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new StatusUpdatedDatetimeParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // The TopN, TrackingID and UpdCache entries are SetVariables.
            _paramsList.Add(new TopNParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new TrackingIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new UpdCacheParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new UserNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // Last of the 30 entries; a new parameter needs a field, a property and an Add call
            // here, all with the same role, to keep the two copies consistent.
            _paramsList.Add(new WaferIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
