namespace Rendario.DataServices.Types
{
    /// <summary>
    /// How a location within a container or sample is addressed.
    /// </summary>
    public enum LocatorType : int
    {
        /// <summary>
        /// The locator type has not been set.
        /// </summary>
        Unknown = 0,

        Indexed = 1,
        Enumerated = 2,
        XY = 3,
        XYZ = 4,
        XYZRTT = 5,
        Site = 6,
        SiteWithOffset = 7,
        RowColumn = 8,
        MetrologyPoint = 9,
        RegionOfInterest = 10,
        Defect = 11
    }
}
