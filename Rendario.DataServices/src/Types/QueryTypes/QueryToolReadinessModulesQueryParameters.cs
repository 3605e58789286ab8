/*
 * Groups four set-variable parameters for a tool-readiness modules query: an activity version id,
 * a database id and two date-times. Like the other QueryParameters classes, it keeps each
 * parameter as a shared static field behind a static property and, independently, as a new object
 * the constructor appends to the inherited _paramsList, so the two copies never share values.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class QueryToolReadinessModulesQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static and initialized once with SetVariables; every instance of this class sees the
        /// same ActivityVersionIDParameter.
        /// </summary>
        private static ActivityVersionIDParameter _activityVersionID = new ActivityVersionIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static ActivityVersionIDParameter ActivityVersionID
        {
            get
            {
                // Rebuilds only after null was assigned; the new ActivityVersionIDParameter does
                // not get the SetVariables role.
                if (_activityVersionID == null)
                {
                    _activityVersionID = new ActivityVersionIDParameter();
                }

                return _activityVersionID;
            }
            set
            {
                _activityVersionID = value;
            }
        }

        private static DBIDParameter _dBID = new DBIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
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
            set
            {
                _dBID = value;
            }
        }

        /// <summary>
        /// LatestStatusDtm and StartedDtm are two separate date-time parameters here; nothing
        /// checks their order.
        /// </summary>
        private static LatestStatusDtmParameter _latestStatusDtm = new LatestStatusDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static LatestStatusDtmParameter LatestStatusDtm
        {
            get
            {
                if (_latestStatusDtm == null)
                {
                    _latestStatusDtm = new LatestStatusDtmParameter();
                }

                return _latestStatusDtm;
            }
            set
            {
                _latestStatusDtm = value;
            }
        }

        private static StartedDtmParameter _startedDtm = new StartedDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static StartedDtmParameter StartedDtm
        {
            get
            {
                if (_startedDtm == null)
                {
                    _startedDtm = new StartedDtmParameter();
                }

                return _startedDtm;
            }
            set
            {
                _startedDtm = value;
            }
        }

        /// <summary>
        /// Each call appends four new objects with SetVariables, in declaration order, none of them
        /// the static instances.
        /// </summary>
        public QueryToolReadinessModulesQueryParameters()
        {
            _paramsList.Add(new ActivityVersionIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new DBIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new LatestStatusDtmParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new StartedDtmParameter() { Role = ParameterRole.SetVariables });
        }
    }
}
