/*
 * Holds a set of data-service features as a bit-flag enum, written as the Options attribute of a
 * Features element. Equals, the == operator and GetHashCode all depend only on the flag value, and
 * IsNullOrEmpty treats an instance with no flags as empty.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    [Serializable]
    [DataContract]
    [XmlType("Features")]
    public class DSFeatureInfo : IEquatable<DSFeatureInfo>
    {
        public DSFeatureInfo()
        {
            Features = DSFeatureType.None;
        }


        /// <summary>
        /// The values are powers of two so they can combine: Cds | WinService is 1 + 4 = 5, and
        /// HasFlag(Cds) on 5 is true.
        /// </summary>
        [Flags]
        [DataContract]
        public enum DSFeatureType
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [EnumMember]
            None = 0,

            [EnumMember]
            Cds = 1,

            [EnumMember]
            WebService = 2,

            [EnumMember]
            WinService = 4,
        }


        public static bool operator == (DSFeatureInfo x, DSFeatureInfo y)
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


        public static bool operator != (DSFeatureInfo x, DSFeatureInfo y)
        {
            return !(x == y);
        }


        /// <summary>
        /// Two instances are equal only when they have exactly the same set of bits; Cds alone (1)
        /// does not equal Cds | WebService (3).
        /// </summary>
        public bool Equals(DSFeatureInfo compareTo)
        {
            if (compareTo == null) return false;
            if (ReferenceEquals(this, compareTo)) return true;
            return Features == compareTo.Features;
        }


        /// <summary>
        /// An instance is empty when it is null or its Features equal None, because the default
        /// constructor sets None.
        /// </summary>
        public static bool IsNullOrEmpty(DSFeatureInfo dsFeatureInfo)
        {
            if (dsFeatureInfo == null) return true;
            return dsFeatureInfo == new DSFeatureInfo();
        }


        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (DSFeatureInfo)) return false;
            return Equals((DSFeatureInfo) obj);
        }


        /// <summary>
        /// Uses only the flag value, the same field that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return Features.GetHashCode();
        }


        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [XmlAttribute("Options")]
        public DSFeatureType Features { get; set; }


        /// <summary>
        /// Leaves out the Options attribute when no flag is set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeFeatures()
        {
            return Features > 0;
        }


        /// <summary>
        /// True whenever the Cds bit is present, whatever other bits are set, for example for Cds |
        /// WebService (3).
        /// </summary>
        public bool IsCds
        {
            get { return Features.HasFlag(DSFeatureType.Cds); }
        }
    }
}
