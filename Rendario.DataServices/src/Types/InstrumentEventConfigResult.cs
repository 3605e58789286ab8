/*
 * Carries one instrument's event configuration as a data contract: events and parameters as an XML
 * string, with the instrument, the configuration's identifier and its time.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentEventConfigResult
    {
        [DataMember]
        public string EventsAndParametersXml { get; set; }
        [DataMember]
        public DSID InstrumentID { get; set; }
        [DataMember]
        public DSID InstrumentEventConfigID { get; set; }
        [DataMember]
        public DateTimeOffset ConfigDateTime { get; set; }
    }
}
