/*
 * Groups the set-variable parameters for an activity dispositions search: an activity version id,
 * a start and end date-time window and a TopN count. Each exists as a static field shared across
 * instances behind a static property, and separately as a new object the constructor appends to
 * the inherited _paramsList, so assigning one copy leaves the other unchanged.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class SearchActivityDispositionsQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static and initialized once with SetVariables; all instances share this one
        /// ActivityVersionIDParameter.
        /// </summary>
        private static ActivityVersionIDParameter _activityVersionID = new ActivityVersionIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static ActivityVersionIDParameter ActivityVersionID
        {
            get
            {
                // Reached only after null was assigned; the replacement is built without the
                // SetVariables role.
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

        private static EndDtmParameter _endDtm = new EndDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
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
            set
            {
                _endDtm = value;
            }
        }

        private static StartDtmParameter _startDtm = new StartDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static StartDtmParameter StartDtm
        {
            get
            {
                if (_startDtm == null)
                {
                    _startDtm = new StartDtmParameter();
                }

                return _startDtm;
            }
            set
            {
                _startDtm = value;
            }
        }

        /// <summary>
        /// TopN wraps an IntParameter; no bound or sign is enforced here, so zero or negative
        /// values pass through unchanged.
        /// </summary>
        private static TopNParameter _topN = new TopNParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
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

		/// <summary>
		/// Appends four fresh SetVariables objects in declaration order; they never alias the
		/// static ones.
		/// </summary>
		public SearchActivityDispositionsQueryParameters()
        {
            _paramsList.Add(new ActivityVersionIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EndDtmParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new StartDtmParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new TopNParameter() { Role = ParameterRole.SetVariables });
        }
    }
}
