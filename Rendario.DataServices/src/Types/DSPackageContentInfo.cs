/*
 * Describes what a package carries: a content kind, a list of content entries and a list of
 * parameters, serialized as a PackageContent element. Equals compares the kind and then both lists
 * through TypeUtils.ListEquals, while GetHashCode uses only the kind and the two list counts. As
 * in the other types, the obsolete misspelled enum value becomes Unknown. The content list is
 * written only for the Multiple kind and the parameter list only when it has entries, and
 * OnDeserialized restores a missing parameter list after DataContract deserialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices.Types
{
    [Serializable]
    [DataContract]
    [XmlType("PackageContent")]
    public class DSPackageContentInfo : IEquatable<DSPackageContentInfo>
    {
        /// <summary>
        /// Multiple is the only kind for which ContentList is written to XML; see
        /// ShouldSerializeContentList.
        /// </summary>
        [DataContract]
        public enum DSPackageContentType
        {
            [EnumMember]
            Unknown = 0,

            [EnumMember]
            DBBackup = 1,

            [EnumMember]
            InstrumentEvents = 2,

            [EnumMember]
            ImageDownload = 3,

            [EnumMember]
            Alarms = 4,

            [EnumMember]
            Multiple = 5,

            [EnumMember]
            SysConfig = 6,

            [EnumMember]
            DiagnosticActivities = 7,

            [EnumMember]
            Events = 8,

            [Obsolete]
            [EnumMember]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Uknown = -1,
        }
        
        private DSPackageContentType _dsPackageContentType;
        /// <summary>
        /// Backing field for ContentList; it becomes null if the setter is given null, and the
        /// getter then returns a fresh empty list.
        /// </summary>
        private List<ContentInfo> _contentList;

        /// <summary>
        /// GetHashCode and ShouldSerializeParameterList read Count on this field, so they expect a
        /// list; the constructor and OnDeserialized both supply an empty one.
        /// </summary>
        [DataMember]
        [XmlArray("Parameters")]
        [XmlArrayItem("Parameter")]
        public List<ContentParameter> ParameterList;
        
        public DSPackageContentInfo()
        {
            Type = DSPackageContentType.Unknown;
            ContentList = new List<ContentInfo>();
            ParameterList = new List<ContentParameter>();
        }
        
        /// <summary>
        /// The casts to object below make the null tests compare references instead of calling this
        /// operator again.
        /// </summary>
        public static bool operator ==(DSPackageContentInfo x, DSPackageContentInfo y)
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


        public static bool operator != (DSPackageContentInfo x, DSPackageContentInfo y)
        {
            return !(x == y);
        }


        public bool Equals(DSPackageContentInfo compareTo)
        {
            if (compareTo == null) return false;
            if (ReferenceEquals(this, compareTo)) return true;
            // The two unknown spellings count as the same kind; when the kinds match, both lists
            // must also pass TypeUtils.ListEquals.
            if (Type == compareTo.Type || (Type == DSPackageContentType.Unknown && compareTo.Type == DSPackageContentType.Uknown) || (Type == DSPackageContentType.Uknown && compareTo.Type == DSPackageContentType.Unknown))
            {
                return TypeUtils.ListEquals(ContentList, compareTo.ContentList) && TypeUtils.ListEquals(ParameterList, compareTo.ParameterList);
            }

            return false;
        }


        /// <summary>
        /// Empty means null, or equal through Equals to a new instance that has the Unknown kind
        /// and empty content and parameter lists.
        /// </summary>
        public static bool IsNullOrEmpty(DSPackageContentInfo dsPackageContentInfo)
        {
            if (dsPackageContentInfo == null) return true;
            return dsPackageContentInfo == new DSPackageContentInfo();
        }


        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (DSPackageContentInfo)) return false;
            return Equals((DSPackageContentInfo) obj);
        }


        /// <summary>
        /// Mixes the kind with the two list counts, not the items, so instances with equal counts
        /// but different items share a hash and only Equals tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Type.GetHashCode();
                hashCode = (hashCode*397) ^ ContentList.Count;
                hashCode = (hashCode * 397) ^ ParameterList.Count;
                return hashCode;
            }
        }
        

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [XmlAttribute]
        public DSPackageContentType Type
        {
            get
            {
                if (_dsPackageContentType != DSPackageContentType.Uknown)
                {
                    return _dsPackageContentType;
                }
                return DSPackageContentType.Unknown;
            }

            set { _dsPackageContentType = value == DSPackageContentType.Uknown ? DSPackageContentType.Unknown : value; }
        }

        /// <summary>
        /// Whenever the backing field is null, the getter returns a new empty list without storing
        /// it, so items added to that list are not kept.
        /// </summary>
        [DataMember]
        [XmlElement("Content")]
        public List<ContentInfo> ContentList
        {
            get { return _contentList ?? new List<ContentInfo>(); }
            set { _contentList = value; }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeType()
        {
            return Type > 0;
        }


        /// <summary>
        /// For example, kind Multiple with two entries writes two Content elements, while any other
        /// kind writes none even if it has entries.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeContentList()
        {
            return Type == DSPackageContentType.Multiple && ContentList.Count > 0;
        }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeParameterList()
        {
            return ParameterList.Count > 0;
        }


        /// <summary>
        /// DataContractSerializer does not run constructors, so a parameter list missing from the
        /// data would stay null and later Count calls would throw. XmlSerializer does not invoke
        /// this callback.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext c)
        {
            if (ParameterList == null)
            {
                ParameterList = new List<ContentParameter>();
            }
        }
    }
}
