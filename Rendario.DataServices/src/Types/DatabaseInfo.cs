// ReSharper disable InconsistentNaming

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
// ReSharper disable RedundantUsingDirective
// ReSharper restore RedundantUsingDirective

namespace Rendario.DataServices.Types
{
    [Serializable]
    [DataContract]
    [XmlType("Database")]
    public class DatabaseInfo : IEquatable<DatabaseInfo>
    {
        /// <summary>
        /// Starts as 0 (Unknown), which the Type getter reports as MSSQL.
        /// </summary>
        private DBServiceInfo.DBServerType _dbServerType;

        /// <summary>
        /// The casts to object below make the null tests compare references instead of calling this
        /// operator again.
        /// </summary>
        public static bool operator ==(DatabaseInfo x, DatabaseInfo y)
        {
            // If both are null, or both are same instance, return true.

            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // If one is null, but not both, return false.

            if (((object)x == null) || ((object) y == null))
            {
                return false;
            }

            return x.Equals(y);
        }


        public static bool operator !=(DatabaseInfo x, DatabaseInfo y)
        {
            return !(x == y);
        }


        /// <summary>
        /// Equality rests only on name, version and DBGuid; the sizes and Type are ignored, so two
        /// records that differ only in size are equal.
        /// </summary>
        public bool Equals(DatabaseInfo compareTo)
        {
            if (compareTo == null) return false;
            if (ReferenceEquals(this, compareTo)) return true;
            return Name == compareTo.Name && Version == compareTo.Version && DBGuid == compareTo.DBGuid;
        }


        /// <summary>
        /// Because sizes and Type are not compared, an instance with only sizes set still counts as
        /// empty.
        /// </summary>
        public static bool IsNullOrEmpty(DatabaseInfo databaseInfo)
        {
            if (databaseInfo == null) return true;
            return databaseInfo == new DatabaseInfo();
        }


        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (DatabaseInfo)) return false;
            return Equals((DatabaseInfo) obj);
        }


        /// <summary>
        /// Name and Version are mixed with the 397 multiplier, but DBGuid's hash is XORed in
        /// without one; all three are the fields Equals uses.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Version != null ? Version.GetHashCode() : 0);
                hashCode = hashCode ^ (DBGuid != null ? DBGuid.GetHashCode() : 0);
                return hashCode;
            }
        }


        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }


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


        /// <summary>
        /// EmitDefaultValue false leaves a null DBGuid out of DataContract output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [XmlAttribute]
        public string DBGuid { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDBGuid()
        {
            return !String.IsNullOrEmpty(DBGuid);
        }


        /// <summary>
        /// This size, like the others below, is written only when positive; zero and negative
        /// values are left out of the XML.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public double TotalFileSizeMb { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeTotalFileSizeMb()
        {
            return TotalFileSizeMb > 0;
        }


        /// <summary>
        /// Reading or writing Unknown, or the obsolete spelling, gives MSSQL; for example, setting
        /// Unknown and then reading Type returns MSSQL (1). A record without a stored type
        /// therefore reports MSSQL.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [XmlAttribute]
        public DBServiceInfo.DBServerType Type
        {
            get { return _dbServerType != DBServiceInfo.DBServerType.Uknown && _dbServerType != DBServiceInfo.DBServerType.Unknown ? _dbServerType : DBServiceInfo.DBServerType.MSSQL; }
            set { _dbServerType = value == DBServiceInfo.DBServerType.Unknown || value == DBServiceInfo.DBServerType.Uknown ? DBServiceInfo.DBServerType.MSSQL : value; }
        }

        /// <summary>
        /// Because Type maps both unknown values to MSSQL, every named value reaching this test is
        /// positive, so the attribute is written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeType()
        {
            return Type > 0;
        }


        [DataMember]
        [XmlAttribute]
        public double DataFileSizeMb { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDataFileSizeMb()
        {
            return DataFileSizeMb > 0;
        }


        [DataMember]
        [XmlAttribute]
        public double UsedSpaceMb { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeUsedSpaceMb()
        {
            return UsedSpaceMb > 0;
        }


        [DataMember]
        [XmlAttribute]
        public double MaxSizeMb { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeMaxSizeMb()
        {
            return MaxSizeMb > 0;
        }


        /// <summary>
        /// Data file size minus used space, for example 500 - 320 = 180; the result is negative
        /// when used space is larger. It has no setter and no serialization attribute, so neither
        /// serializer writes it.
        /// </summary>
        public double AvailableSpaceMb
        {
            get { return DataFileSizeMb - UsedSpaceMb; }
        }
    }
}
// ReSharper restore InconsistentNaming
