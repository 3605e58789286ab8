/*
 * Records a named instrument event as a data contract: a time stamp plus a list of typed
 * parameters. The parameter subtypes are registered as known types so a serializer can rebuild
 * each Parameters entry as its concrete class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [KnownType(typeof(InstrumentParameterInt))]
    [KnownType(typeof(InstrumentParameterDouble))]
    [KnownType(typeof(InstrumentParameterString))]
    [KnownType(typeof(InstrumentParameterBoolean))]
    [DataContract]
    public class InstrumentEvent
    {
        public InstrumentEvent()
        {
            Parameters = new List<InstrumentParameterBase>();
            // Stamped with local time and its UTC offset when the object is built, so an event
            // whose time is never set carries its creation time.
            EventDateTime = System.DateTimeOffset.Now;
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // A null value is accepted, as for an event whose name was never set.
                if (value != null && value.Length > 100)
                    throw new System.ArgumentException("Value must be no more than 100 characters.", "value");
                _name = value;
            }
        }
        private string _name;

        [DataMember]
        public System.DateTimeOffset EventDateTime { get; set; }

        [DataMember]
        public List<InstrumentParameterBase> Parameters { get; set; }
    }
}
