/*
 * Pairs a parameter name with an int value. The parameterless constructor gives an empty name and
 * zero; the other sends the name through the base length check.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentParameterInt : InstrumentParameterBase
    {
        [DataMember]
        public int ParameterValue { get; set; }

        public InstrumentParameterInt()
        {
            Name = string.Empty;
            ParameterValue = 0;
        }

        public InstrumentParameterInt(string name, int value)
        {
            Name = name;
            ParameterValue = value;
        }
    }
}
