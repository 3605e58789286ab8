/*
 * Declares the parameters for searching activity executions: seventeen kinds. DBID, FilterAgentID
 * and TopN carry the SetVariables role, and the other fourteen carry WhereClause. As in the other
 * parameter classes, each kind exists once as a shared static instance behind a static property
 * and again as a per-object entry that the constructor appends to the inherited list. Code that
 * enumerates an object sees only those list entries, in constructor order, so the roles assigned
 * in the constructor are the ones enumeration exposes.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContractAttribute()]
    public class SearchActivityExecutionsQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static and shared by every object of this class. It is created once when the type is
        /// first used, with the WhereClause role.
        /// </summary>
        private static ActivityExecutionStatusParameter _activityExecutionStatus = new ActivityExecutionStatusParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ActivityExecutionStatusParameter ActivityExecutionStatus
        {
            // Rebuilds the instance only if it was set to null, and the rebuilt object gets no
            // explicit Role.
            get
            {
                if (_activityExecutionStatus == null)
                {
                    _activityExecutionStatus = new ActivityExecutionStatusParameter();
                }
                return _activityExecutionStatus;
            }
            // The new value replaces the instance for every caller but does not change the
            // _paramsList of existing objects.
            set { 
                _activityExecutionStatus = value; 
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

        private static CustomUniqueIdentifierParameter _customUniqueIdentifier = new CustomUniqueIdentifierParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _customUniqueIdentifier = value; 
            }
        }

        /// <summary>
        /// DBID is one of the three kinds here tagged SetVariables instead of WhereClause. The
        /// constructor repeats this role for the list entry, so changing the role here alone leaves
        /// the list entries as they are.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
        public static DBIDParameter DBID
        {
            // If null was assigned earlier, the rebuilt DBID lacks the SetVariables role that the
            // field initializer gave the first instance.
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
        /// The second SetVariables kind in this class. Its list entry in the constructor carries
        /// the same role.
        /// </summary>
        private static FilterAgentIDParameter _filterAgentID = new FilterAgentIDParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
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
            set { 
                _filterAgentID = value; 
            }
        }

        private static InputElementIDParameter _inputElementID = new InputElementIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static InputElementIDParameter InputElementID
        {
            get
            {
                if (_inputElementID == null)
                {
                    _inputElementID = new InputElementIDParameter();
                }
                return _inputElementID;
            }
            set { 
                _inputElementID = value; 
            }
        }

        /// <summary>
        /// JobNumberIdentifier also appears in QueryItemQueryParameters. Static fields belong to
        /// each class on its own, so this is a separate instance and assigning one leaves the other
        /// untouched.
        /// </summary>
        private static JobNumberIdentifierParameter _jobNumberIdentifier = new JobNumberIdentifierParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _jobNumberIdentifier = value; 
            }
        }

        private static NodeNameParameter _nodeName = new NodeNameParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _nodeName = value; 
            }
        }

        private static ReportingRoleIDParameter _reportingRoleID = new ReportingRoleIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ReportingRoleIDParameter ReportingRoleID
        {
            get
            {
                if (_reportingRoleID == null)
                {
                    _reportingRoleID = new ReportingRoleIDParameter();
                }
                return _reportingRoleID;
            }
            set { 
                _reportingRoleID = value; 
            }
        }

        private static StatusIsTerminalParameter _statusIsTerminal = new StatusIsTerminalParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _statusIsTerminal = value; 
            }
        }

        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _statusUpdatedDatetime = value; 
            }
        }

        /// <summary>
        /// TopN is the third and last SetVariables kind in this class. Like the others, it is
        /// rebuilt without that role if it is set to null.
        /// </summary>
        private static TopNParameter _topN = new TopNParameter() { Role = ParameterRole.SetVariables };
        [DataMemberAttribute()]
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
            set { 
                _topN = value; 
            }
        }

        /// <summary>
        /// A separate static from the UserName members of the other parameter classes, even though
        /// the type is the same.
        /// </summary>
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
        /// Builds a fresh list of seventeen entries on every call, so new
        /// SearchActivityExecutionsQueryParameters().Count returns 17. Counting roles across that
        /// list gives 14 WhereClause and 3 SetVariables.
        /// </summary>
        public SearchActivityExecutionsQueryParameters()
            : base()
        {
            _paramsList.Add(new ActivityExecutionStatusParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityNameParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ActivityVersionIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ApplicationScopeIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new CreatedDatetimeParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new CustomUniqueIdentifierParameter() { Role = ParameterRole.WhereClause });
            // The two SetVariables entries here sit in alphabetical position between
            // CustomUniqueIdentifier and InputElementID instead of being grouped by role, so an
            // entry's position says nothing about its role.
            _paramsList.Add(new DBIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new FilterAgentIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new InputElementIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new JobNumberIdentifierParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new NodeNameParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ReportingRoleIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new StatusIsTerminalParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new StatusUpdatedDatetimeParameter() { Role = ParameterRole.WhereClause });
            // TopN is the sixteenth entry, the last SetVariables one; only UserName, with
            // WhereClause, follows it.
            _paramsList.Add(new TopNParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new UserNameParameter() { Role = ParameterRole.WhereClause });
        }
    }
}
