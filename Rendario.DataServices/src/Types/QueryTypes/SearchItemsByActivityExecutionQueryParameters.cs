/*
 * Collects the filters for searching items by activity execution: six parameters covering
 * execution time, execution ID, activity ID, name, version and application scope, all with the
 * WhereClause role. Each parameter lives as a class-wide static object behind a static property
 * that rebuilds it when found null. It also exists as a separate per-instance object that the
 * constructor appends to the inherited _paramsList. The static copy and the list copy are never
 * the same object, so a value has to go on the copy that the consuming code reads.
 */
using System.Runtime.Serialization;
using Rendario.DataServices;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchItemsByActivityExecutionQueryParameters : QueryParameters
    {
        /// <summary>
        /// ActivityExecDtm appears only here and in the results search. Like the other fields it is
        /// static, shared by all instances, and starts with WhereClause.
        /// </summary>
        private static ActivityExecDtmParameter _activityExecDtm = new ActivityExecDtmParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityExecIDParameter _activityExecID = new ActivityExecIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ActivityIDParameter _activityID = new ActivityIDParameter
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
        
        [DataMember]
        public static ActivityExecDtmParameter ActivityExecDtm
        {
            get
            {
                // Null only if the setter stored null. The getter then creates a new
                // ActivityExecDtmParameter without the WhereClause role and keeps it in the static
                // field for later reads.
                if (_activityExecDtm == null)
                {
                    _activityExecDtm = new ActivityExecDtmParameter();
                }
                
                return _activityExecDtm;
            }
            set { _activityExecDtm = value; }
        }
        
        [DataMember]
        public static ActivityExecIDParameter ActivityExecID
        {
            get
            {
                if (_activityExecID == null)
                {
                    _activityExecID = new ActivityExecIDParameter();
                }
                
                return _activityExecID;
            }
            // Writing this property affects every instance of this class at once, because the
            // field is static. Each instance's _paramsList entry stays the object its constructor
            // created.
            set { _activityExecID = value; }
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
        
        /// <summary>
        /// Appends six entries, one new WhereClause object per parameter type. For example, two
        /// instances give twelve distinct objects across their two lists, while the six static
        /// objects stay shared.
        /// </summary>
        public SearchItemsByActivityExecutionQueryParameters() : base()
        {
            _paramsList.Add(new ActivityExecDtmParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ActivityExecIDParameter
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
            _paramsList.Add(new ActivityVersionIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ApplicationScopeIDParameter
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
