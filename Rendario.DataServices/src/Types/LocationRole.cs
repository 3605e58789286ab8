namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The role a location plays for an item.
    /// </summary>
    public enum LocationRole : int
    {
        /// <summary>
        /// The location role has not been set.
        /// </summary>
        Unknown = 0,

        Actual = 1
    }
}
