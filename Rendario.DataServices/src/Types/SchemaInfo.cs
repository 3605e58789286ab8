using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The schema text is the element's content through XmlText. Subject and
    /// LastKnownCompatibleVersion are attributes on the same element.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlType("Schema")]
    public class SchemaInfo : IEquatable<SchemaInfo>
    {

        #region Equality
        // Default equality comparer
        public static bool operator ==(SchemaInfo x, SchemaInfo y)
        {
            // ReferenceEquals avoids recursing into this operator. Null equals only null.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Equals(y));
        }

        // Default equality comparer
        public static bool operator !=(SchemaInfo x, SchemaInfo y)
        {
            return !(x == y);
        }

        public bool Equals(SchemaInfo compareTo)
        {
            if (compareTo == null) { return false; }
            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (ReferenceEquals(this, compareTo)) { return true; };

            // All three strings compare ordinally and case-sensitively, so schema texts that
            // differ only in whitespace or letter case are unequal.
            return Subject == compareTo.Subject && LastKnownCompatibleVersion == compareTo.LastKnownCompatibleVersion && value == compareTo.value;
        }

        public static bool IsNullOrEmpty(SchemaInfo SchemaInfo)
        {
            if (SchemaInfo == null) { return true; }
            // Empty means all three strings are null. An instance with any empty string is not
            // empty.
            return SchemaInfo == new SchemaInfo();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // The exact type must match, so a derived instance is never equal.
            if (obj.GetType() != typeof(SchemaInfo)) { return false; }
            return Equals((SchemaInfo)obj);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so this is (value*397) ^ (Subject*397) ^
            // version, with null fields giving 0. It is consistent with Equals because it uses the
            // same three fields.
            return (value != null ? value.GetHashCode() : 0) * 397 ^ (Subject != null ? Subject.GetHashCode() : 0) * 397 ^ (LastKnownCompatibleVersion != null ? LastKnownCompatibleVersion.GetHashCode() : 0);
        }
        #endregion

        #region Getters/Setters

        /// <summary>
        /// Gets and sets the schema name or subject.
        /// </summary>
        /// <value>
        /// The schema subject.
        /// </value>
        [DataMember]
        [XmlAttribute]
        public string Subject { get; set; }

        /// <summary>
        /// Support serialization of the Name.
        /// </summary>
        /// <returns>True if the Name is not null or empty, otherwise false</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeName()
        {
            return !string.IsNullOrEmpty(Subject);
        }

        /// <summary>
        /// Gets and sets the last version where this schema is known to be compatible.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        [DataMember]
        [XmlAttribute]
        public string LastKnownCompatibleVersion { get; set; }

        /// <summary>
        /// Support serialization of the version.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeVersion()
        {
            return !string.IsNullOrEmpty(LastKnownCompatibleVersion);
        }

        /// <summary>
        /// Gets and sets the xml schema.
        /// </summary>
        /// <value>
        /// The schema.
        /// </value>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [XmlText]
        public string value { get; set; }

        /// <summary>
        /// Support serialization of the Xml schema.
        /// </summary>
        /// <returns>True if XmlSchema is not null or empty, otherwise false</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeSchema()
        {
            return !string.IsNullOrEmpty(value);
        }
        #endregion
    }
}
