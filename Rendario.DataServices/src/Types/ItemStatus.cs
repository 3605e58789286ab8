namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The status of an item.
    /// </summary>
    public enum ItemStatus : int
    {
        /// <summary>
        /// The status has not been set.
        /// </summary>
        Unknown = 0
    }
}
