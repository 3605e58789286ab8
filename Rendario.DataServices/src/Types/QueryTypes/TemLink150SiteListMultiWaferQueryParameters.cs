/*
 * Describes the parameter set for the multi-wafer site list query. The slot map XML is tagged for
 * set variables and the start time for the where clause, both in each new instance's list and on
 * two shared static properties.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class TemLink150SiteListMultiWaferQueryParameters : QueryParameters
    {
        public TemLink150SiteListMultiWaferQueryParameters()
            : base()
        {
            _paramsList.Add(new SlotMapXmlParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new StartedDtmParameter { Role = ParameterRole.WhereClause });
        }

        private static SlotMapXmlParameter _slotMapXml = new SlotMapXmlParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static SlotMapXmlParameter SlotMapXml
        {
            get
            {
                // A null slot map field is replaced on read by a new SlotMapXmlParameter, which
                // later reads keep returning.
                if (_slotMapXml == null)
                {
                    _slotMapXml = new SlotMapXmlParameter();
                }
                return _slotMapXml;
            }
            set { _slotMapXml = value; }
        }

        private static StartedDtmParameter _startedDtm = new StartedDtmParameter { Role = ParameterRole.WhereClause };
        [DataMember]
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
            // Assigning StartedDtm affects every caller, since it is static.
            set { _startedDtm = value; }
        }
    }
}
