/*
 * Collects ten parameters for the latest site list query by activity, wafer and lot. Seven go to
 * the where clause; the activity type ID, include-aggregates and top-N parameters are tagged for
 * set variables. Every construction appends fresh objects to the inherited list, while static
 * properties keep one process-wide instance per type with the matching role. A static field that
 * has been set to null is rebuilt on the next access.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QuerySiteListLatestByActivityWaferLotQueryParameters : QueryParameters
    {
        public QuerySiteListLatestByActivityWaferLotQueryParameters()
            : base()
        {
            // Entries follow alphabetical order of parameter name.
            _paramsList.Add(new ActivityNameParameter { Role = ParameterRole.WhereClause });
            // The activity type ID sets variables here, whereas the activity name just above it
            // goes to the where clause.
            _paramsList.Add(new ActivityTypeIDParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new AlignmentSiteListIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new IncludeAggregatesParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new LotIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new NodeNameParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ProcessSiteListIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new StatusUpdatedDatetimeParameter { Role = ParameterRole.WhereClause });
            // TopN also appears in QueryWorkflowDataQueryParameters with the same SetVariables
            // role, yet each class holds a separate static instance.
            _paramsList.Add(new TopNParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new WaferIDParameter { Role = ParameterRole.WhereClause });
        }

        /// <summary>
        /// A shared static instance, built when the type initializes, whose role matches the
        /// ActivityName entry in the constructor.
        /// </summary>
        private static ActivityNameParameter _activityName = new ActivityNameParameter { Role = ParameterRole.WhereClause };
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

        private static ActivityTypeIDParameter _activityTypeID = new ActivityTypeIDParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ActivityTypeIDParameter ActivityTypeID
        {
            get
            {
                // If a caller stored null, this check puts a new ActivityTypeIDParameter in its
                // place on the next read.
                if (_activityTypeID == null)
                {
                    _activityTypeID = new ActivityTypeIDParameter();
                }
                return _activityTypeID;
            }
            set { _activityTypeID = value; }
        }

        private static AlignmentSiteListIDParameter _alignmentSiteListID = new AlignmentSiteListIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static AlignmentSiteListIDParameter AlignmentSiteListID
        {
            get
            {
                if (_alignmentSiteListID == null)
                {
                    _alignmentSiteListID = new AlignmentSiteListIDParameter();
                }
                return _alignmentSiteListID;
            }
            set { _alignmentSiteListID = value; }
        }

        /// <summary>
        /// IncludeAggregates, ActivityTypeID and TopN are the only set-variables statics in this
        /// class.
        /// </summary>
        private static IncludeAggregatesParameter _includeAggregates = new IncludeAggregatesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static IncludeAggregatesParameter IncludeAggregates
        {
            get
            {
                if (_includeAggregates == null)
                {
                    _includeAggregates = new IncludeAggregatesParameter();
                }
                return _includeAggregates;
            }
            set { _includeAggregates = value; }
        }

        /// <summary>
        /// This is separate from the LotID static in QuerySampleQueryParameters, even though both
        /// use LotIDParameter with the where-clause role.
        /// </summary>
        private static LotIDParameter _lotID = new LotIDParameter { Role = ParameterRole.WhereClause };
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
            set { _lotID = value; }
        }

        private static NodeNameParameter _nodeName = new NodeNameParameter { Role = ParameterRole.WhereClause };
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
            set { _nodeName = value; }
        }

        /// <summary>
        /// ProcessSiteListID and AlignmentSiteListID are distinct parameter types, and both go to
        /// the where clause.
        /// </summary>
        private static ProcessSiteListIDParameter _processSiteListID = new ProcessSiteListIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static ProcessSiteListIDParameter ProcessSiteListID
        {
            get
            {
                if (_processSiteListID == null)
                {
                    _processSiteListID = new ProcessSiteListIDParameter();
                }
                return _processSiteListID;
            }
            set { _processSiteListID = value; }
        }

        /// <summary>
        /// This is a where-clause parameter, unlike the date parameters of the sample query, which
        /// set variables.
        /// </summary>
        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter { Role = ParameterRole.WhereClause };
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
            set { _statusUpdatedDatetime = value; }
        }

        private static TopNParameter _topN = new TopNParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static TopNParameter TopN
        {
            get
            {
                // As with every property here, the null check and creation are the only logic, and
                // the setter stores whatever it is given.
                if (_topN == null)
                {
                    _topN = new TopNParameter();
                }
                return _topN;
            }
            set { _topN = value; }
        }

        private static WaferIDParameter _waferID = new WaferIDParameter { Role = ParameterRole.WhereClause };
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
            // Assigning WaferID replaces the instance for all readers of this class, not just one
            // query object.
            set { _waferID = value; }
        }
    }
}
