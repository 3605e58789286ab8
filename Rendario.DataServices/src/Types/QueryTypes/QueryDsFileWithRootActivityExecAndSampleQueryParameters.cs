/*
 * Describes one query's parameter set as typed parameter objects, each carrying a ParameterRole,
 * and all 26 here are tagged SetVariables. Each parameter exists twice. One copy is a static
 * object behind a lazily re-created property, shared by every instance of the class. The other is
 * a fresh object that the constructor adds to the inherited _paramsList on each construction. The
 * two copies are separate objects, so assigning or changing a static property leaves the list
 * entries alone, and the reverse. Fields, properties and constructor entries all follow the same
 * alphabetical order of parameter name.
 */
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// Adds nothing to QueryParameters beyond these accessors and the constructor's filling of the
    /// inherited _paramsList, and every parameter in both copies uses the SetVariables role.
    /// </summary>
    [DataContract]
    public class QueryDsFileWithRootActivityExecAndSampleQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static, so this one object is shared by every instance of the class and by all callers
        /// in the application domain; what one caller assigns or changes here is what the next
        /// caller reads.
        /// </summary>
        [DataMember]
        public static ActivityExecNodeNameParameter ActivityExecNodeName
        {
            get
            {
                // The field initializer already supplies an instance, so this branch runs only
                // after null has been assigned through the setter; the replacement built here gets
                // no Role, so it carries the parameter type's default role rather than
                // SetVariables.
                if (_activityExecNodeName == null)
                {
                    _activityExecNodeName = new ActivityExecNodeNameParameter();
                }
                return _activityExecNodeName;
            }
            set
            {
                // No null check: assigning null is allowed and makes the next get build a fresh
                // default instance, so a get right after assigning null still returns an object.
                _activityExecNodeName = value;
            }
        }

        /// <summary>
        /// Same get-or-create pattern as ActivityExecNodeName; until a setter replaces it, the
        /// object returned is the one built by _baseFileName's initializer with role SetVariables.
        /// </summary>
        [DataMember]
        public static BaseFileNameParameter BaseFileName
        {
            get
            {
                if (_baseFileName == null)
                {
                    _baseFileName = new BaseFileNameParameter();
                }
                return _baseFileName;
            }
            set
            {
                _baseFileName = value;
            }
        }

        /// <summary>
        /// The static BatchID object is separate from the BatchIDParameter that the constructor
        /// adds to _paramsList, so a value set here is not seen through the list.
        /// </summary>
        [DataMember]
        public static BatchIDParameter BatchID
        {
            get
            {
                if (_batchID == null)
                {
                    _batchID = new BatchIDParameter();
                }
                return _batchID;
            }
            set
            {
                _batchID = value;
            }
        }

        /// <summary>
        /// CreatedOrStatusEndDtm pairs with CreatedOrStatusStartDtm below; both are SetVariables
        /// here and also in SearchActivityExecutionsWithItemQueryParameters, though each class
        /// holds its own static objects.
        /// </summary>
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

        /// <summary>
        /// Start of the created-or-status pair; nothing in this class checks its value against
        /// CreatedOrStatusEndDtm, and the two properties return independent objects.
        /// </summary>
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
        /// DBIDList keeps SetVariables in both classes that expose it; setting it here does not
        /// touch the DBIDList of SearchActivityExecutionsWithItemQueryParameters, whose static
        /// field is a different object.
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
        /// ElementGroupID has no counterpart in the other two query classes in this namespace; like
        /// every parameter here it starts with role SetVariables.
        /// </summary>
        [DataMember]
        public static ElementGroupIDParameter ElementGroupID
        {
            get
            {
                if (_elementGroupID == null)
                {
                    _elementGroupID = new ElementGroupIDParameter();
                }
                return _elementGroupID;
            }
            set
            {
                _elementGroupID = value;
            }
        }

        /// <summary>
        /// FileIDListParameter is a different type from the FileIDParameter used by
        /// SearchMetadataByDsFileQueryParameters, so the two queries never share a file parameter
        /// object.
        /// </summary>
        [DataMember]
        public static FileIDListParameter FileIDList
        {
            get
            {
                if (_fileIDList == null)
                {
                    _fileIDList = new FileIDListParameter();
                }
                return _fileIDList;
            }
            set
            {
                _fileIDList = value;
            }
        }

        /// <summary>
        /// FilterAgentID is SetVariables here and in
        /// SearchActivityExecutionsWithItemQueryParameters alike, each class with its own static
        /// instance.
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
        /// GridID is SetVariables here but WhereClause in
        /// SearchActivityExecutionsWithItemQueryParameters; the roles only stay apart because each
        /// class declares its own static field, and sharing one object between them would give one
        /// of the two queries the other's role.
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
        /// InvertTagsFilter, MatchAllTags and SelectedTags are three separate parameters with
        /// separate static objects; nothing in this class ties their values together.
        /// </summary>
        [DataMember]
        public static InvertTagsFilterParameter InvertTagsFilter
        {
            get
            {
                if (_invertTagsFilter == null)
                {
                    _invertTagsFilter = new InvertTagsFilterParameter();
                }
                return _invertTagsFilter;
            }
            set
            {
                _invertTagsFilter = value;
            }
        }

        /// <summary>
        /// ItemID keeps SetVariables in both query classes that expose it.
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
        /// JobName and JobNumberIdentifier below are independent parameters, each with its own
        /// lazily re-created static instance.
        /// </summary>
        [DataMember]
        public static JobNameParameter JobName
        {
            get
            {
                if (_jobName == null)
                {
                    _jobName = new JobNameParameter();
                }
                return _jobName;
            }
            set
            {
                _jobName = value;
            }
        }

        [DataMember]
        public static JobNumberIdentifierParameter JobNumberIdentifier
        {
            get
            {
                if (_jobNumberIdentifier == null)
                {
                    _jobNumberIdentifier = new JobNumberIdentifierParameter();
                }
                return _jobNumberIdentifier;
            }
            set
            {
                _jobNumberIdentifier = value;
            }
        }

        /// <summary>
        /// LotID is SetVariables here but WhereClause in
        /// SearchActivityExecutionsWithItemQueryParameters, so a field copied from one class to the
        /// other must take the role of the class it lands in.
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
        /// MatchAllTags has its own static object like its neighbours InvertTagsFilter and
        /// SelectedTags, and no value here is checked against theirs.
        /// </summary>
        [DataMember]
        public static MatchAllTagsParameter MatchAllTags
        {
            get
            {
                if (_matchAllTags == null)
                {
                    _matchAllTags = new MatchAllTagsParameter();
                }
                return _matchAllTags;
            }
            set
            {
                _matchAllTags = value;
            }
        }

        /// <summary>
        /// Same get-or-create pattern; the static object behind MetadataCustomPropertyTypes is
        /// created at type initialization, before any instance of this class exists.
        /// </summary>
        [DataMember]
        public static MetadataCustomPropertyTypesParameter MetadataCustomPropertyTypes
        {
            get
            {
                if (_metadataCustomPropertyTypes == null)
                {
                    _metadataCustomPropertyTypes = new MetadataCustomPropertyTypesParameter();
                }
                return _metadataCustomPropertyTypes;
            }
            set
            {
                _metadataCustomPropertyTypes = value;
            }
        }

        /// <summary>
        /// RecipeActivityExecIDParameter is a different type from the RootActivityExecIDParameter
        /// used in SearchActivityExecutionsWithItemQueryParameters, so the two classes share no
        /// such object.
        /// </summary>
        [DataMember]
        public static RecipeActivityExecIDParameter RecipeActivityExecID
        {
            get
            {
                if (_recipeActivityExecID == null)
                {
                    _recipeActivityExecID = new RecipeActivityExecIDParameter();
                }
                return _recipeActivityExecID;
            }
            set
            {
                _recipeActivityExecID = value;
            }
        }

        [DataMember]
        public static RecipeNameParameter RecipeName
        {
            get
            {
                if (_recipeName == null)
                {
                    _recipeName = new RecipeNameParameter();
                }
                return _recipeName;
            }
            set
            {
                _recipeName = value;
            }
        }

        /// <summary>
        /// SelectedTags holds its own static object; assigning it changes neither InvertTagsFilter
        /// nor MatchAllTags.
        /// </summary>
        [DataMember]
        public static SelectedTagsParameter SelectedTags
        {
            get
            {
                if (_selectedTags == null)
                {
                    _selectedTags = new SelectedTagsParameter();
                }
                return _selectedTags;
            }
            set
            {
                _selectedTags = value;
            }
        }

        /// <summary>
        /// SiteActivityExecNodeName is a different type from ActivityExecNodeName at the top of the
        /// class, and each has its own backing field and list entry.
        /// </summary>
        [DataMember]
        public static SiteActivityExecNodeNameParameter SiteActivityExecNodeName
        {
            get
            {
                if (_siteActivityExecNodeName == null)
                {
                    _siteActivityExecNodeName = new SiteActivityExecNodeNameParameter();
                }
                return _siteActivityExecNodeName;
            }
            set
            {
                _siteActivityExecNodeName = value;
            }
        }

        [DataMember]
        public static SiteLocationNameParameter SiteLocationName
        {
            get
            {
                if (_siteLocationName == null)
                {
                    _siteLocationName = new SiteLocationNameParameter();
                }
                return _siteLocationName;
            }
            set
            {
                _siteLocationName = value;
            }
        }

        /// <summary>
        /// SiteLocationOffsetX and SiteLocationOffsetY are separate objects; setting one leaves the
        /// other at whatever it currently holds.
        /// </summary>
        [DataMember]
        public static SiteLocationOffsetXParameter SiteLocationOffsetX
        {
            get
            {
                if (_siteLocationOffsetX == null)
                {
                    _siteLocationOffsetX = new SiteLocationOffsetXParameter();
                }
                return _siteLocationOffsetX;
            }
            set
            {
                _siteLocationOffsetX = value;
            }
        }

        [DataMember]
        public static SiteLocationOffsetYParameter SiteLocationOffsetY
        {
            get
            {
                if (_siteLocationOffsetY == null)
                {
                    _siteLocationOffsetY = new SiteLocationOffsetYParameter();
                }
                return _siteLocationOffsetY;
            }
            set
            {
                _siteLocationOffsetY = value;
            }
        }

        /// <summary>
        /// TrackingID is SetVariables in both query classes that expose it.
        /// </summary>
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
        /// Last accessor; WaferID is SetVariables here but WhereClause in
        /// SearchActivityExecutionsWithItemQueryParameters.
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
        /// These fields are created once, at type initialization, each with Role set to
        /// SetVariables; they are what the properties hand out until a setter replaces them, and
        /// the constructor adds separate instances, not these, to _paramsList.
        /// </summary>
        private static ActivityExecNodeNameParameter _activityExecNodeName = new ActivityExecNodeNameParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static BaseFileNameParameter _baseFileName = new BaseFileNameParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static BatchIDParameter _batchID = new BatchIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        /// <summary>
        /// Both created-or-status fields carry SetVariables, matching their constructor entries.
        /// </summary>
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
        private static ElementGroupIDParameter _elementGroupID = new ElementGroupIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static FileIDListParameter _fileIDList = new FileIDListParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static FilterAgentIDParameter _filterAgentID = new FilterAgentIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        /// <summary>
        /// This class initializes _gridID with SetVariables; the field of the same name in
        /// SearchActivityExecutionsWithItemQueryParameters is initialized with WhereClause.
        /// </summary>
        private static GridIDParameter _gridID = new GridIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static InvertTagsFilterParameter _invertTagsFilter = new InvertTagsFilterParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static ItemIDParameter _itemID = new ItemIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static JobNameParameter _jobName = new JobNameParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static JobNumberIdentifierParameter _jobNumberIdentifier = new JobNumberIdentifierParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static LotIDParameter _lotID = new LotIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static MatchAllTagsParameter _matchAllTags = new MatchAllTagsParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static MetadataCustomPropertyTypesParameter _metadataCustomPropertyTypes = new MetadataCustomPropertyTypesParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static RecipeActivityExecIDParameter _recipeActivityExecID = new RecipeActivityExecIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static RecipeNameParameter _recipeName = new RecipeNameParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static SelectedTagsParameter _selectedTags = new SelectedTagsParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static SiteActivityExecNodeNameParameter _siteActivityExecNodeName = new SiteActivityExecNodeNameParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static SiteLocationNameParameter _siteLocationName = new SiteLocationNameParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static SiteLocationOffsetXParameter _siteLocationOffsetX = new SiteLocationOffsetXParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static SiteLocationOffsetYParameter _siteLocationOffsetY = new SiteLocationOffsetYParameter()
        {
            Role = ParameterRole.SetVariables
        };
        private static TrackingIDParameter _trackingID = new TrackingIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        /// <summary>
        /// Last static field; its role matches the WaferIDParameter that the constructor adds last.
        /// </summary>
        private static WaferIDParameter _waferID = new WaferIDParameter()
        {
            Role = ParameterRole.SetVariables
        };
        #endregion

        /// <summary>
        /// Runs on each construction and adds 26 newly created parameters, all with role
        /// SetVariables, to the inherited _paramsList; they are new objects, not the static ones
        /// above, so the list holds fresh parameters rather than whatever the static properties
        /// currently hold.
        /// </summary>
        public QueryDsFileWithRootActivityExecAndSampleQueryParameters()
        {
            // Entries go in the same alphabetical order as the fields and properties, from
            // ActivityExecNodeName through WaferID.
            _paramsList.Add(new ActivityExecNodeNameParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new BaseFileNameParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new BatchIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // CreatedOrStatusEndDtm is added before CreatedOrStatusStartDtm because entries follow
            // name order, not start-then-end.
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
            _paramsList.Add(new ElementGroupIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new FileIDListParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new FilterAgentIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // This GridID entry is SetVariables, the same role as the static GridID of this class.
            _paramsList.Add(new GridIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new InvertTagsFilterParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new ItemIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new JobNameParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new JobNumberIdentifierParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // This LotID entry uses SetVariables, whereas
            // SearchActivityExecutionsWithItemQueryParameters adds its LotID with WhereClause.
            _paramsList.Add(new LotIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new MatchAllTagsParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new MetadataCustomPropertyTypesParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RecipeActivityExecIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RecipeNameParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new SelectedTagsParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new SiteActivityExecNodeNameParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new SiteLocationNameParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new SiteLocationOffsetXParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new SiteLocationOffsetYParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new TrackingIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            // Last of the 26 entries; adding a parameter to this query means adding a backing
            // field, a property and an Add call here, all with the same role, so the static and
            // list copies stay in step.
            _paramsList.Add(new WaferIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
        }
    }
}
