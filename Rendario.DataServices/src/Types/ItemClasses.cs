/*
 * Defines the serializable item and location types that travel through the data service. Item
 * carries a type, a location collection and a security context ID. It loads its results through a
 * query the first time they are read, saves through its bound service, and is fetched through a
 * service chosen by whether a static session exists. Each location subclass keeps no fields of its
 * own: its parameterless constructor sets a locator type, and its properties forward to a shared
 * LocatorProperties bag inherited from LocationBase. That bag pairs each value with an IsSet flag
 * that its setter raises, so a receiver can tell an explicit value, including zero, from one never
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The KnownType list lets the data contract serializer accept these location and collection
    /// subclasses where a member is declared as a base type, as Locations is; the serializer
    /// rejects a derived type in such a position unless it is made known by some means.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LocationBase))]
    [KnownType(typeof(LocationXY))]
    [KnownType(typeof(LocationXYZ))]
    [KnownType(typeof(LocationXYZRTT))]
    [KnownType(typeof(LocationEnumerated))]
    [KnownType(typeof(LocationIndexed))]
    [KnownType(typeof(LocationRowColumn))]
    [KnownType(typeof(LocationMetrologyPoint))]
    [KnownType(typeof(LocationCollection))]
    [KnownType(typeof(LocationCollectionXY))]
    [KnownType(typeof(LocationCollectionXYZ))]
    [KnownType(typeof(LocationCollectionXYZRTT))]
    [KnownType(typeof(LocationCollectionEnumerated))]
    [KnownType(typeof(LocationCollectionIndexed))]
    [KnownType(typeof(LocationCollectionRowColumn))]
    [KnownType(typeof(LocationCollectionMetrologyPoint))]
    [KnownType(typeof(LocationCollectionRegionOfInterest))]
    [KnownType(typeof(LocationCollectionDefect))]
    public class Item : Element, ISaveable, IDeletable
    {
        /// <summary>
        /// Fixed to Item and not a data member, so it is never serialized; it identifies this
        /// element's kind to code that reads ElementType.
        /// </summary>
        internal override ElementType ElementType
        {
            get { return ElementType.Item; }
        }

        /// <summary>
        /// Leaves Type at the enum's default value and Locations and results unset.
        /// </summary>
        public Item() { }

        public Item(ItemType type)
        {
            Type = type;
        }

        [DataMember]
        public ItemType Type { get; set; }

        /// <summary>
        /// A plain pass-through to the backing field with no copy or null check, so the caller and
        /// the item share one collection instance.
        /// </summary>
        [DataMember]
        public LocationCollection Locations
        {
            get
            {
                return _locations;
            }
            set
            {
                _locations = value;
            }
        }

        /// <summary>
        /// Pass-through with no validation; any long, including zero, is stored and serialized as
        /// given.
        /// </summary>
        [DataMember]
        public long SecurityContextID
        {
            get
            {
                return _securityContextID;
            }
            set
            {
                _securityContextID = value;
            }
        }

        [DataMember]
        public StructureType StructureType { get; set; }

        /// <summary>
        /// Uses the same StructureType enum as StructureType, but it is a separate member and is
        /// serialized on its own.
        /// </summary>
        [DataMember]
        public StructureType MetrologyType { get; set; }

        /// <summary>
        /// Cache behind Results; null means results have not been loaded yet, or the last load
        /// produced null.
        /// </summary>
        List<ResultBase> results;

        /// <summary>
        /// This property has no DataMember attribute, so results are never serialized; each
        /// deserialized copy starts with an empty cache and queries again on its first read.
        /// </summary>
        public List<ResultBase> Results
        {
            get
            {
                // Loads only while the cache is empty and the item has a custom unique ID label.
                // With no label, null is returned and the check repeats on the next read. Once a
                // non-null list is stored, later reads return it without asking the service again,
                // even if results change on the server.
                if (results == null && Labels[IdentifierType.CustomUniqueID] != null)
                {
                    // The query type searches results by activity execution, and its single
                    // argument matches the item's custom unique ID label value by equality.
                    var query = new Query(Rendario.DataServices.Types.QueryTypes.QueryType.SearchResultsByActivityExecution);

                    query.AddArgument(SearchResultsByActivityExecutionQueryParameters.Item_CustomUniqueID, Operator.Equal, Labels[IdentifierType.CustomUniqueID].Value);

                    // Goes through the service bound to this element, so the item needs a usable
                    // Service before Results is first read.
                    results = Service.QueryMethods.SearchResults(query);
                }

                return results;
            }
        }

        /// <summary>
        /// Sends the whole item, including its current Locations, to the service bound to this
        /// element; errors come from that call and are not caught here.
        /// </summary>
        public void Save()
        {
            this.Service.ItemMethods.SaveItem(this);
        }

        /// <summary>
        /// Static lookup with no instance service available. It uses the static service when a
        /// session handle exists, and the DSInstance service otherwise. The item returned, or null,
        /// comes straight from that service.
        /// </summary>
        public static Item GetByIdentifier(Identifier identifier)
        {
            Item item = null;
            // The session handle is the only thing that decides which service is used; when it is
            // null, DSInstance.Service must be ready.
            if (StaticService.SessionHandle != null)
            {
                item = StaticService.Instance.ItemMethods.GetItem_ByIdentifer(identifier);
            }
            else
            {
                item = DSInstance.Service.ItemMethods.GetItem_ByIdentifer(identifier);
            }
            return item;
        }


    }

    /// <summary>
    /// A serializable pair of integer index bounds. Neither the constructor nor the setters check
    /// that the minimum is at most the maximum, so Range(5, 2) is stored as given.
    /// </summary>
    [DataContract]
    public class Range
    {
        /// <summary>
        /// Leaves both bounds at zero.
        /// </summary>
        public Range()
        {

        }

        public Range(int minIndex, int maxIndex)
        {
            _MinIndexValue = minIndex;
            _MaxIndexValue = maxIndex;
        }

        /// <summary>
        /// The fields are not data members themselves; their values reach the wire through the
        /// MinIndexValue and MaxIndexValue properties.
        /// </summary>
        int _MinIndexValue;

        int _MaxIndexValue;

        [DataMember]
        public int MaxIndexValue
        {
            get
            {
                return _MaxIndexValue;
            }
            set
            {
                _MaxIndexValue = value;
            }
        }

        [DataMember]
        public int MinIndexValue
        {
            get
            {
                return _MinIndexValue;
            }
            set
            {
                _MinIndexValue = value;
            }
        }
    }

    /// <summary>
    /// Holds every value any locator type can use, so one object serves every location subclass.
    /// Each subclass exposes only the members it needs, and the IsSet flags record which members
    /// were actually assigned.
    /// </summary>
    [DataContract]
    public class LocatorProperties
    {
        /// <summary>
        /// Private fields marked DataMember are written directly by the serializer. On
        /// deserialization they are filled without running the setters, so the IsSet flags come
        /// only from their own serialized values.
        /// </summary>
        [DataMember]
        int _index;
        [DataMember]
        double _x;
        [DataMember]
        double _offsetX;
        [DataMember]
        double _y;
        [DataMember]
        double _offsetY;
        [DataMember]
        double _z;
        [DataMember]
        double _rotation;
        [DataMember]
        double _tiltAlpha;
        [DataMember]
        double _tiltBeta;
        [DataMember]
        string _enumerationName;
        [DataMember]
        int _row;
        [DataMember]
        int _column;
        [DataMember]
        double _score;
        [DataMember]
        double _height;
        [DataMember]
        double _width;
        [DataMember]
        string _description;
        [DataMember]
        int _defectClassCode;

        /// <summary>
        /// The flag is serialized with the value, so the receiving side sees which fields the
        /// sender assigned.
        /// </summary>
        [DataMember]
        internal bool IndexIsSet { get; set; }

        internal int Index
        {
            get
            {
                return _index;
            }
            // Every setter in this class follows this pattern: store the value, then raise the
            // flag. Assigning 0 still marks the field set. No shown code lowers a flag, so once
            // raised it stays true.
            set
            {
                _index = value;
                IndexIsSet = true;
            }
        }

        [DataMember]
        internal bool XIsSet { get; set; }

        internal double X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
                XIsSet = true;
            }
        }

        [DataMember]
        internal bool OffsetXIsSet { get; set; }

        /// <summary>
        /// Used only by site-with-offset locations and defects, which inherit them.
        /// </summary>
        internal double OffsetX
        {
            get
            {
                return _offsetX;
            }
            set
            {
                _offsetX = value;
                OffsetXIsSet = true;
            }
        }

        [DataMember]
        internal bool YIsSet { get; set; }

        internal double Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
                YIsSet = true;
            }
        }

        [DataMember]
        internal bool OffsetYIsSet { get; set; }

        internal double OffsetY
        {
            get
            {
                return _offsetY;
            }
            set
            {
                _offsetY = value;
                OffsetYIsSet = true;
            }
        }

        [DataMember]
        internal bool ZIsSet { get; set; }

        internal double Z
        {
            get
            {
                return _z;
            }
            set
            {
                _z = value;
                ZIsSet = true;
            }
        }

        [DataMember]
        internal bool RotationIsSet { get; set; }

        /// <summary>
        /// Rotation is shared by the XYZRTT, site, metrology point and region-of-interest
        /// locations; each writes the same field.
        /// </summary>
        internal double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
                RotationIsSet = true;
            }
        }

        [DataMember]
        internal bool TiltAlphaIsSet { get; set; }

        internal double TiltAlpha
        {
            get
            {
                return _tiltAlpha;
            }
            set
            {
                _tiltAlpha = value;
                TiltAlphaIsSet = true;
            }
        }

        [DataMember]
        internal bool TiltBetaIsSet { get; set; }

        internal double TiltBeta
        {
            get
            {
                return _tiltBeta;
            }
            set
            {
                _tiltBeta = value;
                TiltBetaIsSet = true;
            }
        }

        [DataMember]
        internal bool EnumerationNameIsSet { get; set; }

        /// <summary>
        /// Holds the enumeration name for enumerated locations and the site name for site locations
        /// and their subclasses.
        /// </summary>
        internal string EnumerationName
        {
            get
            {
                return _enumerationName;
            }
            set
            {
                _enumerationName = value;
                EnumerationNameIsSet = true;
            }
        }

        [DataMember]
        internal bool RowIsSet { get; set; }

        internal int Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
                RowIsSet = true;
            }
        }

        [DataMember]
        internal bool ColumnIsSet { get; set; }

        internal int Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
                ColumnIsSet = true;
            }
        }

        [DataMember]
        internal bool ScoreIsSet { get; set; }

        /// <summary>
        /// Set only by metrology point locations.
        /// </summary>
        internal double Score
        {
            get
            {
                return _score;
            }
            set
            {
                _score = value;
                ScoreIsSet = true;
            }
        }

        [DataMember]
        internal bool HeightIsSet { get; set; }

        /// <summary>
        /// Height and Width are set only by region-of-interest locations.
        /// </summary>
        internal double Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                HeightIsSet = true;
            }
        }

        [DataMember]
        internal bool WidthIsSet { get; set; }

        internal double Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                WidthIsSet = true;
            }
        }

        [DataMember]
        internal bool DescriptionIsSet { get; set; }

        /// <summary>
        /// Description and DefectClassCode are used only by defect locations.
        /// </summary>
        internal string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                DescriptionIsSet = true;
            }
        }

        [DataMember]
        internal bool DefectClassCodeIsSet { get; set; }

        internal int DefectClassCode
        {
            get
            {
                return _defectClassCode;
            }
            set
            {
                _defectClassCode = value;
                DefectClassCodeIsSet = true;
            }
        }
    }


    /// <summary>
    /// An indexed location: a single integer index stored in the shared properties bag.
    /// </summary>
    [DataContract]
    public class LocationIndexed : LocationBase
    {

        public LocationIndexed()
        {
            LocatorType = LocatorType.Indexed;
        }

        /// <summary>
        /// Chaining to this() sets the locator type before the index, so the type is in place
        /// whichever constructor is used.
        /// </summary>
        public LocationIndexed(int index) : this()
        {
            Index = index;
        }

        /// <summary>
        /// Runs after the index has been set, then assigns the coordinate system and role inherited
        /// from LocationBase.
        /// </summary>
        public LocationIndexed(int index, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(index)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public int Index
        {
            get { return LocProps.Index; }
            set { LocProps.Index = value; }
        }
    }

    /// <summary>
    /// A location identified only by an enumeration name.
    /// </summary>
    [DataContract]
    public class LocationEnumerated : LocationBase
    {

        public LocationEnumerated()
        {
            LocatorType = LocatorType.Enumerated;
        }

        public LocationEnumerated(string enumerationName) : this()
        {
            // Any string, including null or empty, is stored, and the name is marked set.
            EnumerationName = enumerationName;
        }

        public LocationEnumerated(string enumerationName, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(enumerationName)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public string EnumerationName
        {
            get { return LocProps.EnumerationName; }
            set { LocProps.EnumerationName = value; }
        }
    }

    /// <summary>
    /// A two-coordinate location. Both constructors that take values always mark X and Y set, even
    /// when a value is 0.
    /// </summary>
    [DataContract]
    public class LocationXY : LocationBase
    {

        public LocationXY()
        {
            LocatorType = LocatorType.XY;
        }

        public LocationXY(double x, double y) : this()
        {
            X = x;
            Y = y;
        }

        public LocationXY(double x, double y, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(x, y)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }

        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
        }
    }

    /// <summary>
    /// A three-coordinate location. Its value constructors always mark X, Y and Z set.
    /// </summary>
    [DataContract]
    public class LocationXYZ : LocationBase
    {

        public LocationXYZ()
        {
            LocatorType = LocatorType.XYZ;
        }

        public LocationXYZ(double x, double y, double z) : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public LocationXYZ(double x, double y, double z, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(x, y ,z)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }

        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
        }

        public double Z
        {
            get { return LocProps.Z; }
            set { LocProps.Z = value; }
        }
    }

    /// <summary>
    /// Position plus rotation and two tilt angles. Each value is nullable in the constructors, so
    /// callers can leave axes unset.
    /// </summary>
    [DataContract]
    public class LocationXYZRTT : LocationBase
    {

        public LocationXYZRTT()
        {
            LocatorType = LocatorType.XYZRTT;
        }

        /// <summary>
        /// Only non-null arguments are assigned, so a null leaves that IsSet flag false. For
        /// example, (1, 2, null, 0, null, null) marks X, Y and Rotation set, Rotation as an
        /// explicit 0, and leaves Z and both tilts unset.
        /// </summary>
        public LocationXYZRTT(double? x, double? y, double? z, double? rotation, double? tiltAlpha, double? tiltBeta) : this()
        {
            if(x != null)
            {
                X = x.Value;
            }

            if(y != null)
            {
                Y = y.Value;
            }

            if(z != null)
            {
                Z = z.Value;
            }

            if(rotation != null)
            {
                Rotation = rotation.Value;
            }

            if(tiltAlpha != null)
            {
                TiltAlpha = tiltAlpha.Value;
            }

            if(tiltBeta != null)
            {
                TiltBeta = tiltBeta.Value;
            }
        }

        /// <summary>
        /// The coordinate system and role are assigned after the nullable values, whatever those
        /// values are.
        /// </summary>
        public LocationXYZRTT(double? x, double? y, double? z, double? rotation, double? tiltAlpha, double? tiltBeta, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(x, y ,z, rotation, tiltAlpha, tiltBeta)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }

        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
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
    }

    /// <summary>
    /// The XYZRTT values plus a site name, which is kept in EnumerationName.
    /// </summary>
    [DataContract]
    public class LocationSite : LocationBase
    {

        public LocationSite()
        {
            LocatorType = LocatorType.Site;
        }

        public LocationSite(double? x, double? y, double? z, double? rotation, double? tiltAlpha, double? tiltBeta, string name) : this()
        {
            if (x != null)
            {
                X = x.Value;
            }

            if (y != null)
            {
                Y = y.Value;
            }

            if (z != null)
            {
                Z = z.Value;
            }

            if (rotation != null)
            {
                Rotation = rotation.Value;
            }

            if (tiltAlpha != null)
            {
                TiltAlpha = tiltAlpha.Value;
            }

            if (tiltBeta != null)
            {
                TiltBeta = tiltBeta.Value;
            }

            // A null or empty name is skipped and leaves EnumerationNameIsSet false, so the
            // receiver cannot tell an empty name from no name.
            if (!String.IsNullOrEmpty(name))
            {
                EnumerationName = name;
            }
        }

        public LocationSite(double? x, double? y, double? z, double? rotation, double? tiltAlpha, double? tiltBeta, string name, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(x, y, z, rotation, tiltAlpha, tiltBeta, name)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }

        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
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
    }

    /// <summary>
    /// A site location that adds X and Y offsets, and it is the base of LocationDefect.
    /// </summary>
    [DataContract]
    public class LocationSiteWithOffset : LocationSite
    {

        public LocationSiteWithOffset()
        {
            // Runs after LocationSite's parameterless constructor, which first sets the type to
            // Site, so SiteWithOffset replaces it.
            LocatorType = LocatorType.SiteWithOffset;
        }

        /// <summary>
        /// Chains to the base site constructor, whose own this() call sets LocatorType to Site.
        /// Because the parameterless constructor of this class is never invoked on this path, the
        /// locator type is set to SiteWithOffset here.
        /// </summary>
        public LocationSiteWithOffset(double? x, double? y, double? z, double? rotation, double? tiltAlpha, double? tiltBeta, string name, double? offsetX, double? offsetY) : base(x, y, z, rotation, tiltAlpha, tiltBeta, name)
        {
            LocatorType = LocatorType.SiteWithOffset;
            // Offsets follow the same rule as the base values: a null offset leaves its flag
            // false.
            if(offsetX != null)
            {
                OffsetX = offsetX.Value;
            }

            if(offsetY != null)
            {
                OffsetY = offsetY.Value;
            }
        }

        /// <summary>
        /// Goes through the offset constructor, so the locator type is already SiteWithOffset
        /// before the coordinate system and role are assigned.
        /// </summary>
        public LocationSiteWithOffset(double? x, double? y, double? z, double? rotation, double? tiltAlpha, double? tiltBeta, string name, double? offsetX, double? offsetY,CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(x , y ,z, rotation, tiltAlpha, tiltBeta, name, offsetX, offsetY)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
        }

        public double OffsetX
        {
            get { return LocProps.OffsetX; }
            set { LocProps.OffsetX = value; }
        }

        public double OffsetY
        {
            get { return LocProps.OffsetY; }
            set { LocProps.OffsetY = value; }
        }
    }

    /// <summary>
    /// A grid location addressed by row and column, both always marked set by the value
    /// constructors.
    /// </summary>
    [DataContract]
    public class LocationRowColumn : LocationBase
    {

        public LocationRowColumn()
        {
            LocatorType = LocatorType.RowColumn;
        }

        public LocationRowColumn(int row, int column) : this()
        {
            Row = row;
            Column = column;
        }

        public LocationRowColumn(int row, int column, CoordinateSystemType coordinateSystemType, LocationRole locationRole) : this(row, column)
        {
            CoordinateSystemType = coordinateSystemType;
            LocationRole = locationRole;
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

    }

    /// <summary>
    /// A two-dimensional point with a score and an optional rotation. Its constructors do not take
    /// a coordinate system or role.
    /// </summary>
    [DataContract]
    public class LocationMetrologyPoint : LocationBase
    {
        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }
        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
        }

        public double Score
        {
            get { return LocProps.Score; }
            set { LocProps.Score = value; }
        }

        public double Rotation
        {
            get { return LocProps.Rotation; }
            set { LocProps.Rotation = value; }
        }
        public LocationMetrologyPoint()
        {
            LocatorType = LocatorType.MetrologyPoint;
        }

        /// <summary>
        /// Leaves Rotation unassigned, so RotationIsSet stays false.
        /// </summary>
        public LocationMetrologyPoint(double x, double y,  double score) : this()
        {
            X = x;
            Y = y;
            Score = score;
        }
        
        /// <summary>
        /// Does not chain to the three-value constructor; it assigns all four values itself after
        /// the locator type is set.
        /// </summary>
        public LocationMetrologyPoint(double x, double y, double score, double rotation) : this()
        {
            X = x;
            Y = y;
            Score = score;
            Rotation = rotation;
        }
    }

    /// <summary>
    /// A rectangular region given by a position, a size and an optional rotation.
    /// </summary>
    [DataContract]
    public class LocationRegionOfInterest : LocationBase
    {
        public double X
        {
            get { return LocProps.X; }
            set { LocProps.X = value; }
        }

        public double Y
        {
            get { return LocProps.Y; }
            set { LocProps.Y = value; }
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

        public double Rotation
        {
            get { return LocProps.Rotation; }
            set { LocProps.Rotation = value; }
        }
        public LocationRegionOfInterest()
        {
            LocatorType = LocatorType.RegionOfInterest;
        }

        /// <summary>
        /// Takes height before width. Rotation is not assigned, so its flag stays false.
        /// </summary>
        public LocationRegionOfInterest(double x, double y, double height, double width) : this()
        {
           X = x;
           Y = y;
           Height = height;
           Width = width;
        }

        /// <summary>
        /// The angle argument is stored as Rotation and marks it set, even when it is 0.
        /// </summary>
        public LocationRegionOfInterest(double x, double y, double height, double width, double angle) : this()
        {
           X = x;
           Y = y;
           Height = height;
           Width = width;
           Rotation = angle;
        }
    }

    /// <summary>
    /// Inherits every site-with-offset member, and adds an index, a description and a defect class
    /// code.
    /// </summary>
    [DataContract]
    public class LocationDefect : LocationSiteWithOffset
    {
        public int Index
        {
            get { return LocProps.Index; }
            set { LocProps.Index = value; }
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

        /// <summary>
        /// The parameterless constructors run base first: LocationSite sets Site,
        /// LocationSiteWithOffset sets SiteWithOffset, and this one sets Defect, which is the value
        /// that remains.
        /// </summary>
        public LocationDefect()
        {
            LocatorType = LocatorType.Defect;
        }

        /// <summary>
        /// The index is always assigned and marked set, even when it is 0. The class code is
        /// assigned only when non-null, and the description only when non-empty. Position,
        /// rotation, tilt, name and offsets are left unset.
        /// </summary>
        public LocationDefect(int index, int? defectClassCode, string description) : this()
        {
            Index = index;

            if (defectClassCode != null)
            {
                DefectClassCode = defectClassCode.Value;
            }

            if (!string.IsNullOrEmpty(description))
            {
                Description = description;
            }
        }

        /// <summary>
        /// Unlike the site constructors, the offsets here are not nullable, so both are always
        /// marked set; passing 0.0 still records an explicit zero. The name is skipped when null or
        /// empty, and X, Y, Z, rotation and tilts stay unset.
        /// </summary>
        public LocationDefect(string name, double offsetX, double offsetY, int index, int? defectClassCode, string description) : this()
        {
            if (!string.IsNullOrEmpty(name))
            {
                EnumerationName = name;
            }

            OffsetX = offsetX;
            OffsetY = offsetY;
            Index = index;
            
            if (defectClassCode != null)
            {
                DefectClassCode = defectClassCode.Value;
            }

            if (!string.IsNullOrEmpty(description))
            {
                Description = description;
            }
        }
    }
}
