/*
 * Holds location data in the flat legacy shape, with each field as its own serialized property,
 * and converts from any ILocation by copying its LocProps values.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    [Obsolete("Use a specific subtype of LocationBase instead.")]
    public class Locator
    {
        public Locator() { }

        /// <summary>
        /// Copies the type, coordinates, rotation, tilts, enumeration name and index; OffsetX,
        /// OffsetY, Row and Column keep their defaults.
        /// </summary>
        public Locator(ILocation location)
        {
            LocatorType = location.LocatorType;
            X = location.LocProps.X;
            Y = location.LocProps.Y;
            Z = location.LocProps.Z;
            Rotation = location.LocProps.Rotation;
            TiltAlpha = location.LocProps.TiltAlpha;
            TiltBeta = location.LocProps.TiltBeta;
            EnumerationName = location.LocProps.EnumerationName;
            Index = location.LocProps.Index;
        }

        /// <summary>
        /// Unlike Location, these auto-properties hold their own values, so a Locator is not
        /// affected by later changes to the source it was copied from.
        /// </summary>
        [DataMember]
        public LocatorType LocatorType { get; set; }

        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double OffsetX { get; set; }

        [DataMember]
        public double Y { get; set; }

        [DataMember]
        public double OffsetY { get; set; }

        [DataMember]
        public double Z { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        [DataMember]
        public double TiltAlpha { get; set; }

        [DataMember]
        public double TiltBeta { get; set; }

        [DataMember]
        public string EnumerationName { get; set; }

        [DataMember]
        public int Row { get; set; }

        [DataMember]
        public int Column { get; set; }
    }
}
