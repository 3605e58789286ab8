/*
 * Describes a piece of content by a ContentType and a schema string, for XML and data-contract
 * serialization. Two instances are equal when both Type and Schema match. IsNullOrEmpty treats an
 * instance as empty when it matches a new one, which has Type Unknown and Schema null.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    [Serializable]
	[XmlType("Content")]
    [DataContract]
    public class ContentInfo : IEquatable<ContentInfo>
    {
        #region Constructor

        public ContentInfo()
        {
            // Unknown is the first enum member and so also its default value 0;
            // ShouldSerializeType treats this value as unset.
            Type = ContentType.Unknown;
        }

        #endregion

        public static bool operator ==(ContentInfo x, ContentInfo y)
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

        public static bool operator !=(ContentInfo x, ContentInfo y)
        {
            return !(x == y);
        }

        public bool Equals(ContentInfo compareTo)
        {
            if (compareTo == null)
            {
                return false;
            }

            if (ReferenceEquals(this, compareTo))
            {
                return true;
            }

            // Schema compares ordinally, and null and "" count as different values.
            return Type == compareTo.Type &&
                   Schema == compareTo.Schema;
        }

        public static bool IsNullOrEmpty(ContentInfo contentInfo)
        {
            if (contentInfo == null)
                return true;

            return contentInfo == new ContentInfo();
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

            if (obj.GetType() != typeof(ContentInfo))
                return false;

            return Equals((ContentInfo)obj);
        }

        public override int GetHashCode()
        {
            return (Type == ContentType.Unknown ? Type.GetHashCode() : 0) & (Schema == string.Empty ? Schema.GetHashCode() ^ 397 : 0);
        }

        /// <summary>
        /// Members have no explicit numbers, so they run from 0 for Unknown to 7 for Events;
        /// inserting a member in the middle shifts the number of every member after it.
        /// </summary>
        [DataContract]
        public enum ContentType
        {
            [EnumMember]
            Unknown,
            [EnumMember]
            DBBackup,
            [EnumMember]
            InstrumentEvents,
            [EnumMember]
            ImageDownload,
            [EnumMember]
            Alarms,
            [EnumMember]
            SysConfig,
            [EnumMember]
            DiagnosticActivities,
            [EnumMember]
            Events,
        }

        # region Fields

        [DataMember]
        [XmlAttribute]
        public ContentType Type { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeType()
        {
            return Type != ContentType.Unknown;
        }

        [DataMember]
        public string Schema { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeSchema()
        {
            // Only the exact empty string is excluded; a null Schema makes this return true.
            return Schema != string.Empty;
        }
        #endregion
    }
}
