/*
 * Builds the two-entry parameter list for the event property types query. The latest status time
 * goes to the where clause and its lower bound to set variables. Static properties hand out one
 * shared instance of each with matching roles, separate from the objects in each instance's list.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryEventPropertyTypesQueryParameters : QueryParameters
    {
        public QueryEventPropertyTypesQueryParameters()
            : base()
        {
            _paramsList.Add(new LatestStatusDtmParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new LatestStatusLowerBoundDtmParameter { Role = ParameterRole.SetVariables });
        }

        private static LatestStatusDtmParameter _latestStatusDtm = new LatestStatusDtmParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static LatestStatusDtmParameter LatestStatusDtm
        {
            get
            {
                // A null assignment is undone on the next read, which builds a fresh
                // LatestStatusDtmParameter.
                if (_latestStatusDtm == null)
                {
                    _latestStatusDtm = new LatestStatusDtmParameter();
                }
                return _latestStatusDtm;
            }
            set { _latestStatusDtm = value; }
        }

        /// <summary>
        /// Created once by the type's static initializer and shared by every caller, so a set
        /// replaces it for all of them.
        /// </summary>
        private static LatestStatusLowerBoundDtmParameter _latestStatusLowerBoundDtm = new LatestStatusLowerBoundDtmParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static LatestStatusLowerBoundDtmParameter LatestStatusLowerBoundDtm
        {
            get
            {
                if (_latestStatusLowerBoundDtm == null)
                {
                    _latestStatusLowerBoundDtm = new LatestStatusLowerBoundDtmParameter();
                }
                return _latestStatusLowerBoundDtm;
            }
            set { _latestStatusLowerBoundDtm = value; }
        }
    }
}
