/*
 * Groups a list of database records with a directory, the free space on its volume, an IsCdsSource
 * text value and a GUID, written as a Databases element with Database children. Equals compares
 * the list through TypeUtils.ListEquals along with the directory, free space and GUID, while
 * GetHashCode uses only the directory and the list count. IsCdsSource plays no part in equality.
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
    [XmlType("Databases")]
    public class DatabasesInfo : IEquatable<DatabasesInfo>
    {
        public DatabasesInfo()
        {
            DatabaseList = new List<DatabaseInfo>();
        }
        
        /// <summary>
        /// The casts to object below make the null tests compare references instead of calling this
        /// operator again.
        /// </summary>
        public static bool operator == (DatabasesInfo x, DatabasesInfo y)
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


        public static bool operator != (DatabasesInfo x, DatabasesInfo y)
        {
            return !(x == y);
        }


        public bool Equals(DatabasesInfo compareTo)
        {
            if (compareTo == null) return false;
            if (ReferenceEquals(this, compareTo)) return true;
            // All four parts must match; IsCdsSource is not among them, so instances that differ
            // only there are equal.
            return TypeUtils.ListEquals(DatabaseList, compareTo.DatabaseList) &&
                   Directory == compareTo.Directory && 
                   VolumeFreeSpaceMb == compareTo.VolumeFreeSpaceMb &&
                   DBGuid == compareTo.DBGuid;
        }


        /// <summary>
        /// Empty means null, or equal through Equals to a new instance with an empty list, null
        /// directory, zero free space and Guid.Empty.
        /// </summary>
        public static bool IsNullOrEmpty(DatabasesInfo databasesInfo)
        {
            if (databasesInfo == null) return true;
            return databasesInfo == new DatabasesInfo();
        }


        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (DatabasesInfo)) return false;
            return Equals((DatabasesInfo) obj);
        }


        /// <summary>
        /// Uses only the directory and the number of databases; a null directory or list adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((Directory != null ? Directory.GetHashCode() : 0)*397) ^ (DatabaseList != null ? DatabaseList.Count : 0);
            }
        }


        [DataMember]
        [XmlAttribute]
        public string Directory { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDirectory()
        {
            return !String.IsNullOrEmpty(Directory);
        }
        

        /// <summary>
        /// Stored as text rather than a bool, and written only when it is non-empty.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string IsCdsSource { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeIsCdsSourceTool()
        {
            return !String.IsNullOrEmpty(IsCdsSource);
        }


        /// <summary>
        /// Written only when positive.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public long VolumeFreeSpaceMb { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeVolumeFreeSpaceMb()
        {
            return VolumeFreeSpaceMb > 0;
        }

        /// <summary>
        /// Each entry becomes its own Database element directly under Databases, with no wrapping
        /// list element.
        /// </summary>
        [DataMember]
        [XmlElement("Database")]
        public List<DatabaseInfo> DatabaseList { get; set; }


        /// <summary>
        /// Reads Count without a null check, so it relies on the list the constructor creates.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDatabaseList()
        {
            return DatabaseList.Count > 0;
        }

        
        /// <summary>
        /// Guid.Empty is the default; EmitDefaultValue keeps it out of DataContract output, and
        /// ShouldSerializeDBGuid keeps it out of the XML.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [XmlAttribute]
        public Guid DBGuid { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDBGuid()
        {
            return DBGuid != Guid.Empty;
        }
    }
}
