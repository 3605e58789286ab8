/*
 * Gathers the filters for searching results by activity execution, nine in all, each with the
 * WhereClause role. They are the six execution and activity parameters of the item search plus
 * Item_CustomUniqueID, JobNumberIdentifier and UserName. Every parameter is kept twice: as a
 * static class-wide object exposed through a static property, and as a per-instance object the
 * constructor adds to the inherited _paramsList. The static getters rebuild a field only when it
 * has been set to null. Because the two copies are distinct objects, changing one never changes
 * the other.
 */
using System.Runtime.Serialization;
using Rendario.DataServices;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchResultsByActivityExecutionQueryParameters : QueryParameters
    {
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
        
        /// <summary>
        /// Item_CustomUniqueIDParameter is a different type from the
        /// CustomUniqueIdentifierParameter used by the include-children search, and this class uses
        /// only the Item_ one.
        /// </summary>
        private static Item_CustomUniqueIDParameter _item_CustomUniqueID = new Item_CustomUniqueIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static JobNumberIdentifierParameter _jobNumberIdentifier = new JobNumberIdentifierParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        /// <summary>
        /// UserName has the same type as the file search's parameter, but this field belongs to
        /// this class alone. Setting it leaves the file search's UserName untouched.
        /// </summary>
        private static UserNameParameter _userName = new UserNameParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        [DataMember]
        public static ActivityExecDtmParameter ActivityExecDtm
        {
            get
            {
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
        
        [DataMember]
        public static Item_CustomUniqueIDParameter Item_CustomUniqueID
        {
            get
            {
                // Reached only after Item_CustomUniqueID was set to null. The new
                // Item_CustomUniqueIDParameter built here gets no role, unlike the WhereClause one
                // made by the field initializer.
                if (_item_CustomUniqueID == null)
                {
                    _item_CustomUniqueID = new Item_CustomUniqueIDParameter();
                }
                
                return _item_CustomUniqueID;
            }
            set { _item_CustomUniqueID = value; }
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
            // Stores the value for every instance of this class, null included. A null here makes
            // the next read create a new JobNumberIdentifierParameter.
            set { _jobNumberIdentifier = value; }
        }
        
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
            set { _userName = value; }
        }
        
        /// <summary>
        /// Appends nine new entries after the base constructor has run, in the same order as the
        /// static fields, from ActivityExecDtm to UserName.
        /// </summary>
        public SearchResultsByActivityExecutionQueryParameters() : base()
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
            // This entry and the two after it are what this list has beyond the six that the item
            // search's constructor adds. All three use WhereClause.
            _paramsList.Add(new Item_CustomUniqueIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new JobNumberIdentifierParameter
            {
                Role = ParameterRole.WhereClause
            });
            // Last entry. The list now holds nine new objects for this instance, one per parameter
            // type, and none of them is the object behind the matching static property.
            _paramsList.Add(new UserNameParameter
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
