/*
 * Serves as the abstract base for typed instrument parameters and holds the name they share,
 * capped at 100 characters. The known-type list lets a serializer carry any of the four value
 * subtypes through a member declared as this base.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [KnownType(typeof(InstrumentParameterInt))]
    [KnownType(typeof(InstrumentParameterDouble))]
    [KnownType(typeof(InstrumentParameterString))]
    [KnownType(typeof(InstrumentParameterBoolean))]
    [DataContract]
    public abstract class InstrumentParameterBase
    {
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (value.Length > 100)
                    throw new System.ArgumentException("Value must be no more than 100 characters.", "value");
                _name = value;
            }
        }
        private string _name;
    }
}
