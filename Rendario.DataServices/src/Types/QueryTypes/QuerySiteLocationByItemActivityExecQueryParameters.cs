/*
 * Describes the inputs of a query for site locations, filtered by activity name, node name and
 * root lot and wafer IDs. Each construction adds four new WhereClause-tagged parameter objects to
 * the inherited _paramsList. The static properties hold one shared instance per type, preset to
 * WhereClause, and rebuild it with a default Role if it was set to null.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QuerySiteLocationByItemActivityExecQueryParameters : QueryParameters
    {
        /// <summary>
        /// The four entries go in alphabetical order by type name. Every construction adds four new
        /// objects, so _paramsList holds what base() put there plus these four.
        /// </summary>
        public QuerySiteLocationByItemActivityExecQueryParameters()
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
            // The root lot and wafer IDs are filters (WhereClause) in this query.
            // QueryActivityExecPropertyByItemLocationQueryParameters tags the same types
            // SetVariables.
            _paramsList.Add(new RootActivityExecLotIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new RootActivityExecWaferIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }

        private static ActivityNameParameter _activityName = new ActivityNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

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

        /// <summary>
        /// This static lot ID is shared by all users of the class and is not the object the
        /// constructor adds to _paramsList.
        /// </summary>
        private static RootActivityExecLotIDParameter _rootActivityExecLotID = new RootActivityExecLotIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static RootActivityExecLotIDParameter RootActivityExecLotID
        {
            get
            {
                if (_rootActivityExecLotID == null)
                {
                    _rootActivityExecLotID = new RootActivityExecLotIDParameter();
                }
                return _rootActivityExecLotID;
            }
            set
            {
                _rootActivityExecLotID = value;
            }
        }

        private static RootActivityExecWaferIDParameter _rootActivityExecWaferID = new RootActivityExecWaferIDParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static RootActivityExecWaferIDParameter RootActivityExecWaferID
        {
            get
            {
                if (_rootActivityExecWaferID == null)
                {
                    _rootActivityExecWaferID = new RootActivityExecWaferIDParameter();
                }
                return _rootActivityExecWaferID;
            }
            set
            {
                // The setter accepts null without complaint. The next read of
                // RootActivityExecWaferID then creates a replacement whose Role is the type's
                // default.
                _rootActivityExecWaferID = value;
            }
        }
    }
}
