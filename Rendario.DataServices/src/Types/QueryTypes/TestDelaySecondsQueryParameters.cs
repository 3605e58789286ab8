/*
 * Carries the single seconds parameter for the test delay query, tagged for set variables in both
 * the per-instance list and the shared static property.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class TestDelaySecondsQueryParameters : QueryParameters
    {
        public TestDelaySecondsQueryParameters()
            : base()
        {
            _paramsList.Add(new SecondsParameter { Role = ParameterRole.SetVariables });
        }

        private static SecondsParameter _seconds = new SecondsParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static SecondsParameter Seconds
        {
            get
            {
                if (_seconds == null)
                {
                    // Rebuilds the seconds parameter if the static was set to null.
                    _seconds = new SecondsParameter();
                }
                return _seconds;
            }
            set { _seconds = value; }
        }
    }
}
