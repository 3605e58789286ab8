/*
 * Adds a list of SystemConfigItem entries to the inherited Computer and gives the pair value
 * equality. The typed Equals compares the inherited NetworkName ignoring case and the item lists
 * in order; the object overload forwards to it only for exactly the same runtime type, and
 * GetHashCode combines the same two fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A computer of a SystemConfigInstrument with the configuration items found on it.
    /// </summary>
    [DataContract]
    public class SystemConfigComputer : Computer, IEquatable<SystemConfigComputer>
    {
        public SystemConfigComputer()
        {
            // DataContractSerializer does not run constructors, so a deserialized instance can
            // still hold null Items; ListEquals and GetHashCode both accept null.
            Items = new List<SystemConfigItem>();
        }

        [DataMember]
        public List<SystemConfigItem> Items { get; set; }

        /// <summary>
        /// Equal when the network names match case-insensitively and the item lists match under
        /// TypeUtils.ListEquals.
        /// </summary>
        public bool Equals(SystemConfigComputer other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return string.Equals(NetworkName, other.NetworkName, StringComparison.InvariantCultureIgnoreCase) &&
                   TypeUtils.ListEquals(Items, other.Items);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type comparison means a subclass instance never equals a base instance, which
            // keeps equality symmetric.
            return obj.GetType() == GetType() && Equals((SystemConfigComputer)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null name hashes to 0, and each item folds in as hash*397 ^ itemHash, so for
                // items a then b the result is ((h*397)^a)*397^b; order matters, as it does in
                // ListEquals, and unchecked lets the product wrap.
                var hashCode = NetworkName != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(NetworkName) : 0;
                if (Items != null)
                    foreach (var item in Items)
                        hashCode = (hashCode * 397) ^ (item != null ? item.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
