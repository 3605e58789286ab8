/*
 * Declares the filters for searching files by activity execution, thumbnail form: six kinds, all
 * tagged WhereClause. It matches SearchDsFilesByActivityExecutionQueryParameters except that it
 * adds ActivityName. Shared static instances sit behind static properties, while the constructor
 * gives each object its own fresh entries in the inherited list, and only those entries are
 * enumerated. Changing a static property does not touch the entries of objects already built.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContractAttribute()]
    public class SearchDsFilesByActivityExecutionIncludeThumbnailsQueryParameters : QueryParameters
    {
        /// <summary>
        /// Created once per process for this class, with the WhereClause role, and shared by all
        /// its objects.
        /// </summary>
        private static ActivityExecDtmParameter _activityExecDtm = new ActivityExecDtmParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ActivityExecDtmParameter ActivityExecDtm
        {
            // Builds a new instance only when the field was set to null, and that instance gets no
            // explicit Role.
            get
            {
                if (_activityExecDtm == null)
                {
                    _activityExecDtm = new ActivityExecDtmParameter();
                }
                return _activityExecDtm;
            }
            // Replaces the shared instance; list entries of existing objects keep their own state.
            set { 
                _activityExecDtm = value; 
            }
        }

        private static ActivityExecIDParameter _activityExecID = new ActivityExecIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _activityExecID = value; 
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

        private static UserNameParameter _userName = new UserNameParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _userName = value; 
            }
        }

        /// <summary>
        /// Appends six entries on every call, so Count is 6 and enumeration starts with
        /// ActivityExecDtm and ends with UserName.
        /// </summary>
        public SearchDsFilesByActivityExecutionIncludeThumbnailsQueryParameters()
            : base()
        {
            _paramsList.Add(new ActivityExecDtmParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityExecIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityIDParameter() { Role = ParameterRole.WhereClause });
            // The ActivityName entry is what this list has and the variant without thumbnails
            // lacks. It is inserted fourth, after ActivityID.
            _paramsList.Add(new ActivityNameParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityVersionIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new UserNameParameter() { Role = ParameterRole.WhereClause });
        }
    }
}
