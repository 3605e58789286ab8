/*
 * Describes one property of an event type: a name and a display name whose length limits are
 * enforced in their setters, plus a parameter type and display and storage unit strings that have
 * no checks.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentEventPropertyType
    {
        private const int MAX_TYPE_NAME_LENGTH = 100;
        private const int MAX_TYPE_DISPLAY_NAME_LENGTH = 200;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // A 100-character name is accepted and 101 throws; the check runs on every
                // assignment, including when a serializer fills the property.
                if (value.Length > MAX_TYPE_NAME_LENGTH)
                    throw new ArgumentException(string.Format("Value must be no more than {0} characters.", MAX_TYPE_NAME_LENGTH), "value");
                _name = value;
            }
        }
        private string _name;

        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // Same rule with the wider 200-character limit for the display text.
                if (value.Length > MAX_TYPE_DISPLAY_NAME_LENGTH)
                    throw new ArgumentException(string.Format("Value must be no more than {0} characters.", MAX_TYPE_DISPLAY_NAME_LENGTH), "value");
                _displayName = value;
            }
        }
        private string _displayName;

        [DataMember]
        public ParameterType Type { get; set; }
        [DataMember]
        public string DisplayUnits { get; set; }
        [DataMember]
        public string StorageUnits { get; set; }
    }
}
