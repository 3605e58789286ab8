/*
 * Prepares the workflow data query, whose eight parameters are all tagged for set variables and
 * none for the where clause. Six are exclude or include options, alongside TopN and TrackingID.
 * The constructor adds a fresh object of each type to the inherited list, and static properties
 * expose one shared instance per type with the same role. Values placed on those statics stay
 * separate from any instance's list.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryWorkflowDataQueryParameters : QueryParameters
    {
        public QueryWorkflowDataQueryParameters()
            : base()
        {
            // Added alphabetically: the five exclude parameters first, then include-minimal-data,
            // TopN and TrackingID.
            _paramsList.Add(new ExcludeChildSampleIDsParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new ExcludeJobActivitiesParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new ExcludeRecipeActivitiesParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new ExcludeSampleImagesParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new ExcludeSiteActivitiesParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new IncludeMinimalDataParameter { Role = ParameterRole.SetVariables });
            // TopN has the same type and role as in
            // QuerySiteListLatestByActivityWaferLotQueryParameters, but this list gets its own new
            // object.
            _paramsList.Add(new TopNParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new TrackingIDParameter { Role = ParameterRole.SetVariables });
        }

        /// <summary>
        /// Created once by the type's static initializer and then shared.
        /// </summary>
        private static ExcludeChildSampleIDsParameter _excludeChildSampleIDs = new ExcludeChildSampleIDsParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ExcludeChildSampleIDsParameter ExcludeChildSampleIDs
        {
            get
            {
                // After ExcludeChildSampleIDs = null, this check stores a new
                // ExcludeChildSampleIDsParameter and returns it, so the getter doesn't hand back
                // null.
                if (_excludeChildSampleIDs == null)
                {
                    _excludeChildSampleIDs = new ExcludeChildSampleIDsParameter();
                }
                return _excludeChildSampleIDs;
            }
            set { _excludeChildSampleIDs = value; }
        }

        /// <summary>
        /// This is one of five exclude parameters; like the rest, it sets variables rather than
        /// going to the where clause.
        /// </summary>
        private static ExcludeJobActivitiesParameter _excludeJobActivities = new ExcludeJobActivitiesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ExcludeJobActivitiesParameter ExcludeJobActivities
        {
            get
            {
                if (_excludeJobActivities == null)
                {
                    _excludeJobActivities = new ExcludeJobActivitiesParameter();
                }
                return _excludeJobActivities;
            }
            set { _excludeJobActivities = value; }
        }

        /// <summary>
        /// Setting this static replaces it for every user of the class at once.
        /// </summary>
        private static ExcludeRecipeActivitiesParameter _excludeRecipeActivities = new ExcludeRecipeActivitiesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ExcludeRecipeActivitiesParameter ExcludeRecipeActivities
        {
            get
            {
                if (_excludeRecipeActivities == null)
                {
                    _excludeRecipeActivities = new ExcludeRecipeActivitiesParameter();
                }
                return _excludeRecipeActivities;
            }
            set { _excludeRecipeActivities = value; }
        }

        /// <summary>
        /// The recreated instance is stored, so one null assignment costs exactly one new object.
        /// </summary>
        private static ExcludeSampleImagesParameter _excludeSampleImages = new ExcludeSampleImagesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ExcludeSampleImagesParameter ExcludeSampleImages
        {
            get
            {
                if (_excludeSampleImages == null)
                {
                    _excludeSampleImages = new ExcludeSampleImagesParameter();
                }
                return _excludeSampleImages;
            }
            set { _excludeSampleImages = value; }
        }

        /// <summary>
        /// ExcludeSiteActivities is the fifth exclude parameter, also under SetVariables.
        /// </summary>
        private static ExcludeSiteActivitiesParameter _excludeSiteActivities = new ExcludeSiteActivitiesParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ExcludeSiteActivitiesParameter ExcludeSiteActivities
        {
            get
            {
                if (_excludeSiteActivities == null)
                {
                    _excludeSiteActivities = new ExcludeSiteActivitiesParameter();
                }
                return _excludeSiteActivities;
            }
            set { _excludeSiteActivities = value; }
        }

        /// <summary>
        /// IncludeMinimalData is the only include option in this class, and its role is
        /// SetVariables like all the others here.
        /// </summary>
        private static IncludeMinimalDataParameter _includeMinimalData = new IncludeMinimalDataParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static IncludeMinimalDataParameter IncludeMinimalData
        {
            get
            {
                if (_includeMinimalData == null)
                {
                    _includeMinimalData = new IncludeMinimalDataParameter();
                }
                return _includeMinimalData;
            }
            set { _includeMinimalData = value; }
        }

        private static TopNParameter _topN = new TopNParameter { Role = ParameterRole.SetVariables };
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
            set { _topN = value; }
        }

        /// <summary>
        /// TrackingID is the last entry both in the constructor list and among the static
        /// properties.
        /// </summary>
        private static TrackingIDParameter _trackingID = new TrackingIDParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static TrackingIDParameter TrackingID
        {
            get
            {
                if (_trackingID == null)
                {
                    _trackingID = new TrackingIDParameter();
                }
                return _trackingID;
            }
            // The setter does no validation; a null stored here lasts until the next get replaces
            // it.
            set { _trackingID = value; }
        }
    }
}
