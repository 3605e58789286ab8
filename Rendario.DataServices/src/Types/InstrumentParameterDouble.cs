/*
 * Pairs a parameter name with a double value. The parameterless constructor gives an empty name
 * and zero; the other sends the name through the base length check.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentParameterDouble : InstrumentParameterBase
    {
        [DataMember]
        public double ParameterValue { get; set; }

        public InstrumentParameterDouble()
        {
            Name = string.Empty;
            ParameterValue = 0;
        }

        public InstrumentParameterDouble(string name, double value)
        {
            Name = name;
            ParameterValue = value;
        }
    }
}
