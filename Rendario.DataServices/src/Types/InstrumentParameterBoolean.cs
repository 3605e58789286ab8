/*
 * Pairs a parameter name with a true/false value. The parameterless constructor gives an empty
 * name and false; the other sends the name through the base length check.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentParameterBoolean : InstrumentParameterBase
    {
        [DataMember]
        public bool ParameterValue { get; set; }

        public InstrumentParameterBoolean()
        {
            Name = string.Empty;
            ParameterValue = false;
        }

        public InstrumentParameterBoolean(string name, bool value)
        {
            Name = name;
            ParameterValue = value;
        }
    }
}
