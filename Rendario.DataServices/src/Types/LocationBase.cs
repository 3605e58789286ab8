/*
 * LocationBase holds a location's role, coordinate system, locator type and a LocatorProperties
 * bag, and is serialized as a data contract that can carry any of the listed subtypes. Equality
 * checks the enums, integer and string properties exactly and the double properties within a tiny
 * absolute tolerance. The hash uses only the exactly compared fields, so objects that are equal
 * always hash alike. The site-name helpers multiply offsets by one million, round them to three
 * decimals and append them in micrometres after the enumeration name.
 */
using System;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// KnownType lets DataContractSerializer read and write these subtype instances wherever a
    /// LocationBase is declared.
    /// </summary>
    [System.Runtime.Serialization.KnownType(typeof(ILocation))]
    [System.Runtime.Serialization.KnownType(typeof(Location))]
    [System.Runtime.Serialization.KnownType(typeof(LocationXY))]
    [System.Runtime.Serialization.KnownType(typeof(LocationXYZ))]
    [System.Runtime.Serialization.KnownType(typeof(LocationXYZRTT))]
    [System.Runtime.Serialization.KnownType(typeof(LocationSite))]
    [System.Runtime.Serialization.KnownType(typeof(LocationSiteWithOffset))]
    [System.Runtime.Serialization.KnownType(typeof(LocationEnumerated))]
    [System.Runtime.Serialization.KnownType(typeof(LocationIndexed))]
    [System.Runtime.Serialization.KnownType(typeof(LocationRowColumn))]
    [System.Runtime.Serialization.KnownType(typeof(LocationMetrologyPoint))]
    [System.Runtime.Serialization.KnownType(typeof(LocationRegionOfInterest))]
    [System.Runtime.Serialization.KnownType(typeof(LocationDefect))]
    [System.Runtime.Serialization.DataContract]
    public class LocationBase : ILocation, IEquatable<LocationBase>
    {
        public LocationBase()
        {
            // Equals, GetHashCode and ToFormattedSiteName read LocProps without a null check, so
            // both constructors create it.
            LocProps = new LocatorProperties();
        }

        public LocationBase(CoordinateSystemType coordinateSystemType, LocationRole locationRole)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
            LocProps = new LocatorProperties();
        }

        [System.Runtime.Serialization.DataMember]
        public LocationRole LocationRole { get; set; }

        [System.Runtime.Serialization.DataMember]
        public CoordinateSystemType CoordinateSystemType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public LocatorType LocatorType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public LocatorProperties LocProps { get; set; }

        /// <summary>
        /// DataContractSerializer also serializes non-public members marked DataMember, so this
        /// internal flag travels with the object.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal bool IsDirty { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only the fields declared in this class are compared, so two subtype instances with
            // the same base values are equal here.
            return obj is LocationBase && Equals((LocationBase)obj);
        }
        private static bool areDoubleValuesEqualWithinThreshold(double a, double b, double threshold = 0.000000000000001)
        {
            // The threshold is absolute and the test is strict: 0.1 and 0.1 + 1e-16 are equal,
            // while a difference of exactly 1e-15 is not.
            return Math.Abs(a - b) < threshold;
        }
        public bool Equals(LocationBase compareTo)
        {
            if (compareTo == null) return false;
            // EnumerationName uses string ==, an ordinal comparison. Because the doubles use a
            // tolerance, this equality is not strictly transitive.
            return compareTo.LocatorType == LocatorType && compareTo.LocationRole == LocationRole && compareTo.CoordinateSystemType == CoordinateSystemType 
                && compareTo.LocProps.Column == LocProps.Column && compareTo.LocProps.EnumerationName == LocProps.EnumerationName && compareTo.LocProps.Index == LocProps.Index && compareTo.LocProps.Row == LocProps.Row 
                && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.X, LocProps.X) && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.OffsetX, LocProps.OffsetX) 
                && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.Y, LocProps.Y) && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.OffsetY, LocProps.OffsetY) 
                && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.Z, LocProps.Z) && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.Rotation, LocProps.Rotation) && 
                areDoubleValuesEqualWithinThreshold(compareTo.LocProps.TiltAlpha, LocProps.TiltAlpha) && areDoubleValuesEqualWithinThreshold(compareTo.LocProps.TiltBeta, LocProps.TiltBeta);
        }
        public static bool operator ==(LocationBase x, LocationBase y)
        {
            // This test also covers the case where both operands are null, which counts as equal.
            if (Object.ReferenceEquals(x, y))
            {
                return true;
            }

            // Casting to object makes the null test avoid calling this operator again.
            if ((object)x == null || (object)y == null)
            {
                return false;
            }

            return x.Equals(y);
        }
        public static bool operator !=(LocationBase x, LocationBase y)
        {
            return !(x == y);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply-by-397 steps wrap on overflow instead of throwing in
                // a checked build.
                var hashCode = this.LocatorType.GetHashCode();
                hashCode = (hashCode * 397) ^ this.LocationRole.GetHashCode();
                hashCode = (hashCode * 397) ^ this.CoordinateSystemType.GetHashCode();
                // The double fields are compared within a tolerance in Equals, so they are left out
                // of the hash. A hash may use fewer fields than Equals, never more.
                hashCode = (hashCode * 397) ^ LocProps.Index;
                // A null name adds 0 to the hash.
                hashCode = (hashCode * 397) ^ (LocProps.EnumerationName != null ? LocProps.EnumerationName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ LocProps.Row;
                hashCode = (hashCode * 397) ^ LocProps.Column;
                return hashCode;
            }
        }
        public string ToFormattedSiteName()
        {
            // The IsSet flags decide here, not the values, so an offset of 0 that was set is still
            // printed.
            if (LocProps.OffsetXIsSet && LocProps.OffsetYIsSet)
            {
                // This call binds to the public overload, because the internal one would need its
                // isForDownload default filled in.
                return FormatSiteName(LocProps.EnumerationName, LocProps.OffsetX, LocProps.OffsetY);
            }
            return FormatSiteName(LocProps.EnumerationName);
        }
        internal static string FormatSiteName(string siteName, double? offsetX, double? offsetY, bool isForDownload = false)
        {
            siteName = siteName ?? string.Empty;
            if (!offsetX.HasValue || !offsetY.HasValue)
            {
                return siteName;
            }
            // With isForDownload true the spaces are dropped: "S1", 0.0000015 and 0.000002 give
            // "S1(1.5um,2um)" instead of "S1 (1.5um, 2um)".
            var space = isForDownload ? string.Empty : " ";
            // Math.Round uses banker's rounding, and DSConstants.DSCultureInfo sets the decimal
            // separator.
            return string.Format(DSConstants.DSCultureInfo, "{0}{3}({1}um,{3}{2}um)", siteName, Math.Round(offsetX.Value * 1000000, 3), Math.Round(offsetY.Value * 1000000, 3), space );
        }
        /// <summary>
        /// This gives the same text as the internal overload with isForDownload false. It returns
        /// just the name unless both offsets are given.
        /// </summary>
        public static string FormatSiteName(string siteName, double? offsetX = null, double? offsetY = null)
        {
            siteName = siteName ?? string.Empty;
            if (!offsetX.HasValue || !offsetY.HasValue)
            {
                return siteName;
            }
            return string.Format(DSConstants.DSCultureInfo, "{0} ({1}um, {2}um)", siteName, Math.Round(offsetX.Value *1000000, 3), Math.Round(offsetY.Value*1000000, 3));
        }
    }

}
