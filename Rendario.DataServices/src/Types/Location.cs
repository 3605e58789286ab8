/*
 * Builds a location of a chosen locator type, with one constructor per type that sets LocatorType
 * and fills only the fields that type uses. The coordinate constructors go through
 * initializeLocation, which skips null arguments. Every public field property reads and writes the
 * LocProps object inherited from LocationBase rather than storage of its own. An internal
 * constructor rebuilds a location from the legacy Locator shape.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class Location : LocationBase
    {
        public Location() { }

        /// <summary>
        /// Sets only the type and leaves each field as the base class initialized it.
        /// </summary>
        public Location(LocatorType type)
            : base()
        {
            LocatorType = type;
        }

        /// <summary>
        /// Index alone identifies an Indexed location; coordinates stay unset.
        /// </summary>
        public Location(int index)
        {
            LocatorType = LocatorType.Indexed;
            Index = index;
        }

        public Location(string enumerationName)
        {
            LocatorType = LocatorType.Enumerated;
            EnumerationName = enumerationName;
        }

        /// <summary>
        /// The nulls passed on for Z onward leave those fields untouched, so Location(1.5, 2.0)
        /// sets only X = 1.5 and Y = 2.0.
        /// </summary>
        public Location(double x, double y)
        {
            LocatorType = LocatorType.XY;
            initializeLocation(x, y, null, null, null, null, null, null, null);
        }

        public Location(double x, double y, double z)
        {
            LocatorType = LocatorType.XYZ;
            initializeLocation(x, y, z, null, null, null, null, null, null);
        }

        /// <summary>
        /// Nullable arguments allow a partial XYZRTT location; any null coordinate keeps its prior
        /// value.
        /// </summary>
        public Location(double? x, double? y, double? z,
            double? rotation, double? tiltAlpha, double? tiltBeta)
        {
            LocatorType = LocatorType.XYZRTT;
            initializeLocation(x, y, z, rotation,
                tiltAlpha, tiltBeta, null, null, null);
        }

        /// <summary>
        /// The name lands in EnumerationName, the same field the Enumerated constructor uses; an
        /// empty name is dropped by initializeLocation.
        /// </summary>
        public Location(double? x, double? y, double? z,
            double? rotation, double? tiltAlpha, double? tiltBeta, string name)
        {
            LocatorType = LocatorType.Site;
            initializeLocation(x, y, z, rotation,
                tiltAlpha, tiltBeta, name, null, null);
        }

        public Location(double? x, double? y, double? z,
            double? rotation, double? tiltAlpha, double? tiltBeta,
            string name, double? offsetX, double? offsetY)
        {
            LocatorType = LocatorType.SiteWithOffset;
            initializeLocation(x, y, z, rotation, tiltAlpha, tiltBeta,
                name, offsetX, offsetY);
        }

        /// <summary>
        /// Row and Column are set directly because initializeLocation has no parameters for them.
        /// </summary>
        public Location(int row, int column)
        {
            LocatorType = LocatorType.RowColumn;
            Row = row;
            Column = column;
        }

        /// <summary>
        /// Assigns each argument only when it has a value, so null means keep the current field
        /// rather than write zero; a null or empty name is skipped as well.
        /// </summary>
        private void initializeLocation(double? x, double? y, double? z,
            double? rotation, double? tiltAlpha, double? tiltBeta,
            string name, double? offsetX, double? offsetY)
        {
            if (x != null)
                X = (double)x;
            if (y != null)
                Y = (double)y;
            if (z != null)
                Z = (double)z;
            if (rotation != null)
                Rotation = (double)rotation;
            if (tiltAlpha != null)
                TiltAlpha = (double)tiltAlpha;
            if (tiltBeta != null)
                TiltBeta = (double)tiltBeta;
            if (!string.IsNullOrEmpty(name))
                EnumerationName = name;
            if (offsetX != null)
                OffsetX = (double)offsetX;
            if (offsetY != null)
                OffsetY = (double)offsetY;
        }

        /// <summary>
        /// Copies the type, coordinates, rotation, both tilts, enumeration name and index from the
        /// legacy shape; offsets, row and column are not read.
        /// </summary>
        internal Location(Locator locator)
        {
            LocatorType = locator.LocatorType;
            X = locator.X;
            Y = locator.Y;
            Z = locator.Z;
            Rotation = locator.Rotation;
            TiltAlpha = locator.TiltAlpha;
            TiltBeta = locator.TiltBeta;
            EnumerationName = locator.EnumerationName;
            Index = locator.Index;
        }

        #region "LocatorProperties cruft"
        /// <summary>
        /// Each property below forwards to the matching member of LocProps and stores nothing
        /// itself; none carries a DataMember attribute here.
        /// </summary>
        public int Index
        {
            get { return LocProps.Index; }
            set { LocProps.Index = value; }
        }

        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }

        public double OffsetX
        {
            get { return LocProps.OffsetX; }
            set { LocProps.OffsetX = value; }
        }

        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
        }

        public double OffsetY
        {
            get { return LocProps.OffsetY; }
            set { LocProps.OffsetY = value; }
        }

        public double Z
        {
            get { return LocProps.Z; }
            set { LocProps.Z = value; }
        }

        public double Rotation
        {
            get { return LocProps.Rotation; }
            set { LocProps.Rotation = value; }
        }

        public double TiltAlpha
        {
            get { return LocProps.TiltAlpha; }
            set { LocProps.TiltAlpha = value; }
        }

        public double TiltBeta
        {
            get { return LocProps.TiltBeta; }
            set { LocProps.TiltBeta = value; }
        }

        public string EnumerationName
        {
            get { return LocProps.EnumerationName; }
            set { LocProps.EnumerationName = value; }
        }

        public int Row
        {
            get { return LocProps.Row; }
            set { LocProps.Row = value; }
        }

        public int Column
        {
            get { return LocProps.Column; }
            set { LocProps.Column = value; }
        }

        /// <summary>
        /// Score, Height, Width, Description and DefectClassCode are set by no constructor here,
        /// only through these properties.
        /// </summary>
        public double Score
        {
            get { return LocProps.Score; }
            set { LocProps.Score = value; }
        }

        public double Height
        {
            get { return LocProps.Height; }
            set { LocProps.Height = value; }
        }

        public double Width
        {
            get { return LocProps.Width; }
            set { LocProps.Width = value; }
        }

        public string Description
        {
            get { return LocProps.Description; }
            set { LocProps.Description = value; }
        }

        public int DefectClassCode
        {
            get { return LocProps.DefectClassCode; }
            set { LocProps.DefectClassCode = value; }
        }

        #endregion
    }
}
