/*
 * Pairs a parameter name with a string value. The parameterless constructor gives an empty name
 * and empty value; the other sends the name through the base length check.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentParameterString : InstrumentParameterBase
    {
        [DataMember]
        public string ParameterValue { get; set; }

        public InstrumentParameterString()
        {
            Name = string.Empty;
            ParameterValue = string.Empty;
        }

        public InstrumentParameterString(string name, string value)
        {
            Name = name;
            ParameterValue = value;
        }
    }
}
