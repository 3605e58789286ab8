/*
 * Two separate stores of parameters are kept for system status by activity. The constructor gives
 * each instance its own seven new objects in the inherited _paramsList, and each type also has a
 * static property holding one process-wide default. Nothing links a list entry to the static
 * property of the same type, so changing one leaves the other as it was. The static getters
 * rebuild a default lazily after null is stored, and the setters replace it for every later reader
 * in the process.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// Parameter set for system status by activity. All seven entries only set variables: property
    /// type lists, before and after name bounds, a failures flag, and one or many recipe execution
    /// IDs.
    /// </summary>
    [DataContract]
    public class QuerySystemStatusForActivitiesQueryParameters : QueryParameters
    {
        /// <summary>
        /// Calls Add right after the base constructor, so _paramsList must already exist by then or
        /// the first Add throws. Each instance ends up with exactly seven entries.
        /// </summary>
        public QuerySystemStatusForActivitiesQueryParameters()
            : base()
        {
            // Entries are added in alphabetical order of type name, the same order as the static
            // properties below. Keep that order when adding an entry.
            _paramsList.Add(new ActivityPropertyTypeListParameter { Role = ParameterRole.SetVariables });
            // The after and before name lists are separate variables, and nothing here checks that
            // they are consistent with each other.
            _paramsList.Add(new AfterActivityUniqueNamesParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new BeforeActivityUniqueNamesParameter { Role = ParameterRole.SetVariables });
            // The event property type list is a variable of its own, separate from the activity
            // property type list added first.
            _paramsList.Add(new EventPropertyTypeListParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new IncludeAllFailuresParameter { Role = ParameterRole.SetVariables });
            // A single recipe execution ID and a list of IDs are both accepted. Neither excludes
            // the other in this class.
            _paramsList.Add(new RecipeActivityExecIDParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new RecipeActivityExecIDListParameter { Role = ParameterRole.SetVariables });
        }

        /// <summary>
        /// Shared static default, separate from the constructor's entry.
        /// </summary>
        private static ActivityPropertyTypeListParameter _activityPropertyTypeList = new ActivityPropertyTypeListParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ActivityPropertyTypeListParameter ActivityPropertyTypeList
        {
            // Reading never returns null. A null stored through the setter is replaced on the
            // first read, and that new object is kept for every later read.
            get
            {
                // A replacement built here has no Role set.
                if (_activityPropertyTypeList == null)
                {
                    _activityPropertyTypeList = new ActivityPropertyTypeListParameter();
                }
                return _activityPropertyTypeList;
            }
            // The setter accepts any value, null included, with no check. A null only shows up as
            // a fresh object on the next read.
            set { _activityPropertyTypeList = value; }
        }

        private static AfterActivityUniqueNamesParameter _afterActivityUniqueNames = new AfterActivityUniqueNamesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static AfterActivityUniqueNamesParameter AfterActivityUniqueNames
        {
            get
            {
                if (_afterActivityUniqueNames == null)
                {
                    _afterActivityUniqueNames = new AfterActivityUniqueNamesParameter();
                }
                return _afterActivityUniqueNames;
            }
            set { _afterActivityUniqueNames = value; }
        }

        /// <summary>
        /// Default for the before-names bound, with the same SetVariables role as the after-names
        /// default above it.
        /// </summary>
        private static BeforeActivityUniqueNamesParameter _beforeActivityUniqueNames = new BeforeActivityUniqueNamesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static BeforeActivityUniqueNamesParameter BeforeActivityUniqueNames
        {
            get
            {
                if (_beforeActivityUniqueNames == null)
                {
                    _beforeActivityUniqueNames = new BeforeActivityUniqueNamesParameter();
                }
                return _beforeActivityUniqueNames;
            }
            set { _beforeActivityUniqueNames = value; }
        }

        private static EventPropertyTypeListParameter _eventPropertyTypeList = new EventPropertyTypeListParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static EventPropertyTypeListParameter EventPropertyTypeList
        {
            get
            {
                if (_eventPropertyTypeList == null)
                {
                    _eventPropertyTypeList = new EventPropertyTypeListParameter();
                }
                return _eventPropertyTypeList;
            }
            set { _eventPropertyTypeList = value; }
        }

        /// <summary>
        /// Default for the failures flag. Like every other default in this class it carries
        /// SetVariables, matching its list entry.
        /// </summary>
        private static IncludeAllFailuresParameter _includeAllFailures = new IncludeAllFailuresParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static IncludeAllFailuresParameter IncludeAllFailures
        {
            get
            {
                if (_includeAllFailures == null)
                {
                    _includeAllFailures = new IncludeAllFailuresParameter();
                }
                return _includeAllFailures;
            }
            set { _includeAllFailures = value; }
        }

        private static RecipeActivityExecIDParameter _recipeActivityExecID = new RecipeActivityExecIDParameter { Role = ParameterRole.SetVariables };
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
            // Assigning here does not touch any instance's _paramsList. An instance keeps its own
            // RecipeActivityExecIDParameter whatever this holds.
            set { _recipeActivityExecID = value; }
        }

        /// <summary>
        /// Process-wide shared value. It is not the object held in _paramsList.
        /// </summary>
        private static RecipeActivityExecIDListParameter _recipeActivityExecIDList = new RecipeActivityExecIDListParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static RecipeActivityExecIDListParameter RecipeActivityExecIDList
        {
            get
            {
                // The same null check as the other getters, so the list parameter and the
                // single-ID parameter can each be reset on their own.
                if (_recipeActivityExecIDList == null)
                {
                    _recipeActivityExecIDList = new RecipeActivityExecIDListParameter();
                }
                return _recipeActivityExecIDList;
            }
            // Replacing the list default leaves the single-ID default as it was. Setting one does
            // not clear the other.
            set { _recipeActivityExecIDList = value; }
        }
    }
}
