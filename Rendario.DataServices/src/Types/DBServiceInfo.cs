/*
 * Holds the settings of a database server: its kind, name, version, root directory, listen
 * addresses and connection limit. XmlSerializer writes them as attributes of a DBServer element,
 * and DataContractSerializer can also read and write them. Equals, the == operator and GetHashCode
 * use only the kind, version, name and root directory, so two instances that differ only in listen
 * addresses or connection limit count as equal. The Type property turns the obsolete misspelled
 * enum value into Unknown on both get and set, and the ShouldSerialize methods keep empty values
 * out of the XML.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    [Serializable]
    [DataContract]
    [XmlType("DBServer")]
    public class DBServiceInfo : IEquatable<DBServiceInfo>
    {
        /// <summary>
        /// Backing field for Type; the constructor also sets it through the property, so the
        /// obsolete value is mapped before it is stored.
        /// </summary>
        private DBServerType _dbServerType;
        
        public DBServiceInfo()
        {
            Type = DBServerType.Unknown;
        }


        /// <summary>
        /// Serializers write these members by name, so renaming one changes how existing data is
        /// read.
        /// </summary>
        [DataContract]
        public enum DBServerType
        {
            [EnumMember]
            Unknown = 0,

            /// <summary>
            /// Kept so data that uses this spelling can still be read; the Type property replaces
            /// it with Unknown, so Type never returns it.
            /// </summary>
            [Obsolete]
            [EnumMember]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Uknown = -1,

            [EnumMember]
            MSSQL = 1,

            [EnumMember]
            PostgreSQL = 2,
        }
        
        
        /// <summary>
        /// The casts to object below make the null tests compare references instead of calling this
        /// operator again.
        /// </summary>
        public static bool operator == (DBServiceInfo x, DBServiceInfo y)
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


        public static bool operator != (DBServiceInfo x, DBServiceInfo y)
        {
            return !(x == y);
        }


        /// <summary>
        /// The null test goes through the == operator above, which handles null by reference. The
        /// two unknown spellings count as the same kind, and the strings are compared ordinally,
        /// where null equals only null.
        /// </summary>
        public bool Equals(DBServiceInfo compareTo)
        {
            if (compareTo == null) return false;
            if (ReferenceEquals(this, compareTo)) return true;
            if (Type == compareTo.Type || (Type == DBServerType.Unknown && compareTo.Type == DBServerType.Uknown) || (Type == DBServerType.Uknown && compareTo.Type == DBServerType.Unknown))
            {
                return Version == compareTo.Version && Name == compareTo.Name && RootDirectory == compareTo.RootDirectory;
            }
            return false;
        }


        /// <summary>
        /// Null, or any instance equal to a default one (Unknown kind and null name, version and
        /// root directory), counts as empty; listen addresses and connection limit play no part.
        /// </summary>
        public static bool IsNullOrEmpty(DBServiceInfo dbServiceInfo)
        {
            if (dbServiceInfo == null) return true;
            return dbServiceInfo == new DBServiceInfo();
        }


        /// <summary>
        /// Requires the exact runtime type, so an instance of a derived class never equals a
        /// DBServiceInfo through this overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (DBServiceInfo)) return false;
            return Equals((DBServiceInfo) obj);
        }


        /// <summary>
        /// Mixes the four fields that Equals compares, multiplying by 397 before each XOR;
        /// unchecked lets the products wrap instead of throwing when overflow checking is on, and
        /// null strings add 0.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Type.GetHashCode();
                hashCode = (hashCode*397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Version != null ? Version.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (RootDirectory != null ? RootDirectory.GetHashCode() : 0);
                return hashCode;
            }
        }


        /// <summary>
        /// EmitDefaultValue false leaves Unknown (0) out of DataContract output; XmlSerializer
        /// relies on ShouldSerializeType instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [XmlAttribute]
        public DBServerType Type
        {
            get
            {
                // A stored obsolete value is reported as Unknown, and the setter maps it the same
                // way, so callers see Unknown for both spellings.
                if (_dbServerType != DBServerType.Uknown)
                {
                    return _dbServerType;
                }
                return DBServerType.Unknown;
            }

            set { _dbServerType = value == DBServerType.Uknown ? DBServerType.Unknown : value; }
        }

        /// <summary>
        /// XmlSerializer calls a method named ShouldSerialize plus a property name to decide
        /// whether to write that property; Unknown (0) is skipped here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeType()
        {
            return Type > 0;
        }
        
        
        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }


        /// <summary>
        /// Null and empty strings produce no attribute; the same rule holds for the other string
        /// properties below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeName()
        {
            return !String.IsNullOrEmpty(Name);
        }


        [DataMember]
        [XmlAttribute]
        public string Version { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeVersion()
        {
            return !String.IsNullOrEmpty(Version);
        }

        [DataMember]
        [XmlAttribute]
        public string RootDirectory { get; set; }

        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeRootDirectory()
        {
            return !String.IsNullOrEmpty(RootDirectory);
        }


        [DataMember]
        [XmlAttribute]
        public string ListenAddresses { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeListenAddresses()
        {
            return !String.IsNullOrEmpty(ListenAddresses);
        }


        [DataMember]
        [XmlAttribute]
        public string MaxConnections { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeMaxConnections()
        {
            return !String.IsNullOrEmpty(MaxConnections);
        }
    }
}
