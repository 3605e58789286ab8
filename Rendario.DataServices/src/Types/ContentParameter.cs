/*
 * Carries a name/value pair, held in public fields rather than properties, that serializes as a
 * Parameter element with Name and Value attributes. Equality compares both strings ordinally.
 * IsNullOrEmpty is true only for null, or for an instance whose Name and Value are both null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Rendario.DataServices.Types
{
    [Serializable]
	[XmlType("Parameter")]
    [DataContract]
    public class ContentParameter : IEquatable<ContentParameter>
    {
        [DataMember]
        [XmlAttribute]
        public string Name;

        [DataMember]
        [XmlAttribute]
        public string Value;

        public static bool operator ==(ContentParameter x, ContentParameter y)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)x == null) || ((object)y == null))
            {
                return false;
            }

            return x.Equals(y);
        }

        public static bool operator !=(ContentParameter x, ContentParameter y)
        {
            return !(x == y);
        }

        public bool Equals(ContentParameter compareTo)
        {
            if (compareTo == null)
            {
                return false;
            }

            if (ReferenceEquals(this, compareTo))
            {
                return true;
            }

            return Name == compareTo.Name && Value == compareTo.Value;
        }

        public static bool IsNullOrEmpty(ContentParameter contentParameter)
        {
            if (contentParameter == null)
                return true;

            // A new instance has both fields null, so a parameter holding empty strings does not
            // count as empty.
            return contentParameter == new ContentParameter();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match means a derived instance never equals a ContentParameter.
            if (obj.GetType() != typeof(ContentParameter))
                return false;

            return Equals((ContentParameter)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // With both fields null the hash is 0. Otherwise the Name hash is multiplied by
                // 397, wrapping under unchecked, and XORed with the Value hash.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ (Value != null ? Value.GetHashCode() : 0);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeType()
        {
            return !String.IsNullOrWhiteSpace(Name) && !String.IsNullOrWhiteSpace(Value);
        }
    }
}
