using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Represents a Location property inside DS
    /// </summary>
    public interface ILocation
    {
        /// <summary>
        /// Represents the role a location plays within a specific coordinate system argument collection.
        /// </summary>
        LocationRole LocationRole { get; set; }
        /// <summary>
        /// Defines the coordinate system type that the location's values are specified in.
        /// </summary>
        CoordinateSystemType CoordinateSystemType { get; set; }
        /// <summary>
        /// Defines the locator kind (i.e. were the coordinates specified using X-Y, R-Theta, Tx-Ty, Rx, or Ry).
        /// </summary>
        LocatorType LocatorType { get; set; }
        /// <summary>
        /// Updates the LocatorProperties of this object with the KeyValue collection
        /// </summary>
        LocatorProperties LocProps { get; set; }

    }
}
