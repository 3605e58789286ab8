using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Compares by value through its operators and Equals, and omits default-valued attributes from
    /// XML through the ShouldSerialize methods.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlType("DSService")]
    public class DSServiceInfo : IEquatable<DSServiceInfo>
    {
        public DSServiceInfo()
        {
            // Version starts as 0.0 so VersionString can be read at once and
            // ShouldSerializeVersionString has a default to compare against. If Version is later
            // set to null, reading VersionString throws.
            Version = new Version();
        }

        // Default equality comparer
        public static bool operator ==(DSServiceInfo x, DSServiceInfo y)
        {
            // ReferenceEquals is used instead of == so this operator never calls itself. Two nulls
            // are equal; one null against an instance is not.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Equals(y));
        }

        // Default equality comparer
        public static bool operator !=(DSServiceInfo x, DSServiceInfo y)
        {
            return !(x == y);
        }

        public bool Equals(DSServiceInfo compareTo)
        {
            if (compareTo == null) { return false; }
            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (ReferenceEquals(this, compareTo)) { return true; };

            // Only Version and DefaultStorageDirectory take part. Version compares by value, and
            // strings compare ordinally and case-sensitively.
            return Version == compareTo.Version && DefaultStorageDirectory == compareTo.DefaultStorageDirectory;
        }

        public static bool IsNullOrEmpty(DSServiceInfo dsServiceInfo)
        {
            if (dsServiceInfo == null) { return true; }
            // Empty means Version 0.0 and DefaultStorageDirectory null. An empty-string directory
            // does not count as empty.
            return dsServiceInfo == new DSServiceInfo();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // The exact type must match, so a subclass instance never equals a base instance.
            if (obj.GetType() != typeof(DSServiceInfo)) { return false; }
            return Equals((DSServiceInfo)obj);
        }

        public override int GetHashCode()
        {
            return (Version != null ? Version.GetHashCode() : 0) * 397 ^ (DefaultStorageDirectory != null ? DefaultStorageDirectory.GetHashCode() : 0);
        }

        /// <summary>
        /// Gets and sets the API version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        [DataMember]
        [XmlIgnore]
        public Version Version { get; set; }

        /// <summary>
        /// Serialization support: Returns/sets the version as a string, for serialization only, otherwise use Version.
        /// </summary>
        /// <value>The Version string.</value>
        [XmlAttribute("Version")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string VersionString
        {
            get { return Version.ToString(); }
            // Version(string) needs at least major.minor. "2.1" parses, but "2", an empty string
            // or null throws.
            set { Version = new Version(value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeVersionString()
        {
            // Omitted only for exactly 0.0. "0.0.0" has build 0, not -1, so it differs from new
            // Version() and is written.
            return Version != new Version();
        }

        /// <summary>
        /// Gets and sets the default storage directory.
        /// </summary>
        /// <value>
        /// The default storage directory.
        /// </value>
        [DataMember]
        [XmlAttribute]
        public string DefaultStorageDirectory { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDefaultStorageDirectory()
        {
            // Null and empty are both omitted, so an empty directory reads back from XML as null.
            return !string.IsNullOrEmpty(DefaultStorageDirectory);
        }

        /// <summary>
        /// Gets and sets the web service address for the client.
        /// </summary>
        /// <value>
        /// The web service address.
        /// </value>
        [DataMember]
        [XmlIgnore]
        public string WebService { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeWebService()
        {
            return !string.IsNullOrEmpty(WebService);
        }
    }
}
