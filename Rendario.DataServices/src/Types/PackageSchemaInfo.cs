/*
 * Holds a list of schema descriptions for a package and gives it value equality for WCF data
 * contracts and XML serialization, where each list entry is written as a Schema element. The
 * equality operators, both Equals overloads and IsNullOrEmpty all lead to
 * Equals(PackageSchemaInfo), which hands the list comparison to TypeUtils.ListEquals.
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
    [XmlType("PackageSchema")]
    public class PackageSchemaInfo : IEquatable<PackageSchemaInfo>
    {
        public PackageSchemaInfo()
        {
            // Starts with an empty list so that a new instance is the empty value IsNullOrEmpty
            // compares against, and so code reading SchemaList.Count on a fresh object does not
            // meet null.
            SchemaList = new List<SchemaInfo>();
        }

        // Default equality comparer
        public static bool operator ==(PackageSchemaInfo x, PackageSchemaInfo y)
        {
            // The reference check first covers two nulls and the same object; otherwise both sides
            // must be non-null before Equals runs, so the operator never calls Equals on null.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Equals(y));
        }

        // Default equality comparer
        public static bool operator !=(PackageSchemaInfo x, PackageSchemaInfo y)
        {
            return !(x == y);
        }

        public bool Equals(PackageSchemaInfo compareTo)
        {
            if (compareTo == null) { return false; }
            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (ReferenceEquals(this, compareTo)) { return true; };

            return TypeUtils.ListEquals(SchemaList, compareTo.SchemaList);
        }

        public static bool IsNullOrEmpty(PackageSchemaInfo PackageSchemaInfo)
        {
            if (PackageSchemaInfo == null) { return true; }
            // Null counts as empty; otherwise the instance is compared through the == operator
            // with a new one, whose SchemaList is empty, so the result rests on ListEquals.
            return PackageSchemaInfo == new PackageSchemaInfo();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // Requires an exact type match, so an instance of a derived type is never equal
            // through this overload.
            if (obj.GetType() != typeof(PackageSchemaInfo)) { return false; }
            return Equals((PackageSchemaInfo)obj);
        }

        public override int GetHashCode()
        {
            // Only the list length feeds the hash, so lists with the same count, e.g. two lists of
            // three schemas with different subjects, share a hash code.
            return SchemaList != null ? SchemaList.Count : 0;
        }

#region Getters/Setters
        /// <summary>
        /// Gets and sets a generic collection of schema information objects.
        /// </summary>
        /// <value>
        /// The schemas.
        /// </value>
        [DataMember]
        [XmlElement("Schema")]
        public List<SchemaInfo> SchemaList { get; set; }

#region ShouldSerializeXXXX methods

        /// <summary>
        /// Support serialization of the schema list.
        /// </summary>
        /// <returns>
        /// True if the schema list has items.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDatabaseList()
        {
            return SchemaList.Count > 0;
        }

#endregion
#endregion
    }
}
