/*
 * Holds one configuration name and value pair and gives it value equality that ignores case in
 * both fields under the invariant culture. The object overload forwards to the typed Equals only
 * for the same runtime type, and GetHashCode uses the matching case-insensitive comparer so that
 * values equal under Equals hash alike.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A named value of a SystemConfigItem. Name and Value compare case-insensitively, as the
    /// text fields of SystemConfigItem do.
    /// </summary>
    [DataContract]
    public class SystemConfigProperty : IEquatable<SystemConfigProperty>
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        public bool Equals(SystemConfigProperty other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // Null equals only null here: string.Equals returns true for two nulls and false for
            // null against text.
            return string.Equals(Name, other.Name, StringComparison.InvariantCultureIgnoreCase) &&
                   string.Equals(Value, other.Value, StringComparison.InvariantCultureIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((SystemConfigProperty)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Name != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(Name) : 0;
                // Name hash times 397, XOR Value hash; a null field contributes 0.
                hashCode = (hashCode * 397) ^ (Value != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(Value) : 0);
                return hashCode;
            }
        }
    }
}
