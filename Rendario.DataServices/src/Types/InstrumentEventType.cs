/*
 * Defines an event type as a data contract: a name capped at 100 characters, a display name capped
 * at 200, and the list of property types that events of this type carry.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentEventType
    {
        private const int MAX_TYPE_NAME_LENGTH = 100;
        private const int MAX_TYPE_DISPLAY_NAME_LENGTH = 200;

        public InstrumentEventType()
        {
            // Starts with an empty, non-null list so callers can add property types at once.
            EventPropertyTypes = new List<InstrumentEventPropertyType>();
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // The limit is checked on each assignment; a longer value throws and leaves the
                // previous name in place.
                if (value.Length > MAX_TYPE_NAME_LENGTH)
                    throw new System.ArgumentException(string.Format("Value must be no more than {0} characters.", MAX_TYPE_NAME_LENGTH), "value");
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
                if (value.Length > MAX_TYPE_DISPLAY_NAME_LENGTH)
                    throw new System.ArgumentException(string.Format("Value must be no more than {0} characters.", MAX_TYPE_DISPLAY_NAME_LENGTH), "value");
                _displayName = value;
            }
        }
        private string _displayName;

        [DataMember]
        public List<InstrumentEventPropertyType> EventPropertyTypes { get; set; }
    }
}
