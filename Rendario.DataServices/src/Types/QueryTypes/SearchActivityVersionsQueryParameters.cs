/*
 * Declares the parameters for searching activity versions: fourteen kinds. DBID, EndDtm,
 * LatestOnly and RecipeActivityExecID carry the SetVariables role, and the other ten carry
 * WhereClause. Each kind has a static instance shared by every object of the class and reachable
 * through a static property. The constructor also appends a separate instance of each kind to the
 * inherited list, which is what enumeration and Count see. The two copies are independent, so a
 * role or state change on one never reaches the other.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContractAttribute()]
    public class SearchActivityVersionsQueryParameters : QueryParameters
    {
        /// <summary>
        /// ActivityGuid and ActivityVersionGuid appear only in this class among these parameter
        /// sets; the others use the ID kinds.
        /// </summary>
        private static ActivityGuidParameter _activityGuid = new ActivityGuidParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ActivityGuidParameter ActivityGuid
        {
            // Recreates the instance only after null was assigned. The replacement is built
            // without the WhereClause role that the initializer set.
            get
            {
                if (_activityGuid == null)
                {
                    _activityGuid = new ActivityGuidParameter();
                }
                return _activityGuid;
            }
            // Assignment affects every user of the class at once and leaves existing list entries
            // alone.
            set { 
                _activityGuid = value; 
            }
        }

        private static ActivityIDParameter _activityID = new ActivityIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _activityID = value; 
            }
        }

        private static ActivityNameParameter _activityName = new ActivityNameParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _activityName = value; 
            }
        }

        private static ActivityTypeIDParameter _activityTypeID = new ActivityTypeIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _activityTypeID = value; 
            }
        }

        private static ActivityVersionGuidParameter _activityVersionGuid = new ActivityVersionGuidParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ActivityVersionGuidParameter ActivityVersionGuid
        {
            get
            {
                if (_activityVersionGuid == null)
                {
                    _activityVersionGuid = new ActivityVersionGuidParameter();
                }
                return _activityVersionGuid;
            }
            set { 
                _activityVersionGuid = value; 
            }
        }

        private static ActivityVersionIDParameter _activityVersionID = new ActivityVersionIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _activityVersionID = value; 
            }
        }

        private static ApplicationScopeIDParameter _applicationScopeID = new ApplicationScopeIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _applicationScopeID = value; 
            }
        }

        private static CreatedDatetimeParameter _createdDatetime = new CreatedDatetimeParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _createdDatetime = value; 
            }
        }

        /// <summary>
        /// DBID is tagged SetVariables here, as it is in SearchActivityExecutionsQueryParameters,
        /// and those two static fields are still separate instances.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
        public static DBIDParameter DBID
        {
            get
            {
                if (_dBID == null)
                {
                    _dBID = new DBIDParameter();
                }
                return _dBID;
            }
            set { 
                _dBID = value; 
            }
        }

        /// <summary>
        /// EndDtm is tagged SetVariables, while CreatedDatetime above is WhereClause, so these two
        /// date-related kinds carry different roles.
        /// </summary>
        private static EndDtmParameter _endDtm = new EndDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
        public static EndDtmParameter EndDtm
        {
            get
            {
                if (_endDtm == null)
                {
                    _endDtm = new EndDtmParameter();
                }
                return _endDtm;
            }
            set { 
                _endDtm = value; 
            }
        }

        private static IsActiveParameter _isActive = new IsActiveParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _isActive = value; 
            }
        }

        /// <summary>
        /// LatestOnly is tagged SetVariables.
        /// </summary>
        private static LatestOnlyParameter _latestOnly = new LatestOnlyParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
        public static LatestOnlyParameter LatestOnly
        {
            get
            {
                if (_latestOnly == null)
                {
                    _latestOnly = new LatestOnlyParameter();
                }
                return _latestOnly;
            }
            set { 
                _latestOnly = value; 
            }
        }

        /// <summary>
        /// RecipeActivityExecID is the fourth and last SetVariables kind in this class.
        /// </summary>
        private static RecipeActivityExecIDParameter _recipeActivityExecID = new RecipeActivityExecIDParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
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
            set { 
                _recipeActivityExecID = value; 
            }
        }

        private static VisibilityProfileTypeIDParameter _visibilityProfileTypeID = new VisibilityProfileTypeIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static VisibilityProfileTypeIDParameter VisibilityProfileTypeID
        {
            get
            {
                if (_visibilityProfileTypeID == null)
                {
                    _visibilityProfileTypeID = new VisibilityProfileTypeIDParameter();
                }
                return _visibilityProfileTypeID;
            }
            set { 
                _visibilityProfileTypeID = value; 
            }
        }

        /// <summary>
        /// Each object gets fourteen new entries, so Count is 14, with 10 WhereClause and 4
        /// SetVariables.
        /// </summary>
        public SearchActivityVersionsQueryParameters()
            : base()
        {
            _paramsList.Add(new ActivityGuidParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityNameParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityTypeIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityVersionGuidParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityVersionIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ApplicationScopeIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new CreatedDatetimeParameter() { Role = ParameterRole.WhereClause });
            // Entries 9, 10, 12 and 13 (DBID, EndDtm, LatestOnly, RecipeActivityExecID) are
            // SetVariables. IsActive at entry 11 stays WhereClause, so the role changes back and
            // forth along the list.
            _paramsList.Add(new DBIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EndDtmParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new IsActiveParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new LatestOnlyParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new RecipeActivityExecIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new VisibilityProfileTypeIDParameter() { Role = ParameterRole.WhereClause });
        }
    }
}
