/*
 * Holds the filters for an activity-execution search that also covers child executions, as a
 * data-contract QueryParameters subclass. Eight parameter kinds are kept as static, class-wide
 * objects, each created with the WhereClause role. Each is exposed through a static property that
 * rebuilds its object if the field has been set to null. The constructor separately appends eight
 * new WhereClause parameters of the same types to the inherited _paramsList, so each instance has
 * its own list objects while all instances share the static ones.
 */
using System.Runtime.Serialization;
using Rendario.DataServices;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchActivityExecutionsIncludeChildrenQueryParameters : QueryParameters
    {
        /// <summary>
        /// These static fields are separate from the same-named fields in the other query-parameter
        /// classes. Setting ActivityExecID here does not touch the ActivityExecID of
        /// SearchItemsByActivityExecutionQueryParameters.
        /// </summary>
        private static ActivityExecIDParameter _activityExecID = new ActivityExecIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityExecutionStatusParameter _activityExecutionStatus = new ActivityExecutionStatusParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityNameParameter _activityName = new ActivityNameParameter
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
        /// CustomUniqueIdentifier and JobNumberIdentifier are the two parameters this class has
        /// that the subtree search lacks, and both start tagged WhereClause.
        /// </summary>
        private static CustomUniqueIdentifierParameter _customUniqueIdentifier = new CustomUniqueIdentifierParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static JobNumberIdentifierParameter _jobNumberIdentifier = new JobNumberIdentifierParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        [DataMember]
        public static ActivityExecIDParameter ActivityExecID
        {
            get
            {
                // Reached only if the setter was given null. The getter then stores a new
                // ActivityExecIDParameter built without the WhereClause role and returns it until
                // the setter replaces it.
                if (_activityExecID == null)
                {
                    _activityExecID = new ActivityExecIDParameter();
                }
                
                return _activityExecID;
            }
            // Assigning here changes the object that every instance of this class reads through
            // ActivityExecID. It does not alter the ActivityExecIDParameter the constructor put
            // into any instance's _paramsList.
            set { _activityExecID = value; }
        }
        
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
            set { _activityExecutionStatus = value; }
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
        public static CustomUniqueIdentifierParameter CustomUniqueIdentifier
        {
            get
            {
                if (_customUniqueIdentifier == null)
                {
                    _customUniqueIdentifier = new CustomUniqueIdentifierParameter();
                }
                
                return _customUniqueIdentifier;
            }
            set { _customUniqueIdentifier = value; }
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
            set { _jobNumberIdentifier = value; }
        }
        
        /// <summary>
        /// Runs after the base constructor and adds eight entries in the same order as the static
        /// fields, from ActivityExecID first to JobNumberIdentifier last.
        /// </summary>
        public SearchActivityExecutionsIncludeChildrenQueryParameters() : base()
        {
            // A new object per call, so each instance has its own entry. Two instances built one
            // after another hold two different ActivityExecIDParameter objects in their lists.
            _paramsList.Add(new ActivityExecIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityExecutionStatusParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityNameParameter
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
            _paramsList.Add(new CustomUniqueIdentifierParameter
            {
                Role = ParameterRole.WhereClause
            });
            // Final entry. All eight entries use WhereClause, and this class has no SetVariables
            // entry.
            _paramsList.Add(new JobNumberIdentifierParameter
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
