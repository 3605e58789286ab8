/*
 * Describes the inputs of a query that filters on activity name, node name and status update time
 * and carries a TopN value. Each construction adds a fresh parameter object of each of the four
 * types to the inherited _paramsList, tagged with a role. Separately, the class keeps one static
 * instance of each parameter type behind lazily repaired static properties. Those static objects
 * are shared by every caller and every instance, and they are distinct from the objects the
 * constructor puts in _paramsList.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryActivityExecLatestByNodeNameQueryParameters : QueryParameters
    {
        /// <summary>
        /// The four Add calls run after base(), in the order shown, and each creates a new object.
        /// So every construction adds four more entries to _paramsList: three tagged WhereClause
        /// and TopN tagged SetVariables.
        /// </summary>
        public QueryActivityExecLatestByNodeNameQueryParameters()
            : base()
        {
            _paramsList.Add(new ActivityNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new NodeNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new StatusUpdatedDatetimeParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new TopNParameter()
            {
                Role = ParameterRole.SetVariables
            });
        }

        /// <summary>
        /// This static default is created once, when the type is initialized, with Role preset to
        /// WhereClause. Every reader of ActivityName sees this same object until the setter
        /// replaces it.
        /// </summary>
        private static ActivityNameParameter _activityName = new ActivityNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityNameParameter ActivityName
        {
            get
            {
                // The null check only matters after the setter has stored null. The replacement is
                // built without an initializer, so its Role is the type's default rather than
                // WhereClause.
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

        private static NodeNameParameter _nodeName = new NodeNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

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

        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter()
        {
            Role = ParameterRole.WhereClause
        };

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

        private static TopNParameter _topN = new TopNParameter()
        {
            Role = ParameterRole.SetVariables
        };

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
    }
}
