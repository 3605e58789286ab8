namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The orientation of an item; sent as ItemOrientationID.
    /// </summary>
    public enum ItemOrientation : int
    {
        /// <summary>
        /// The orientation has not been set.
        /// </summary>
        Unknown = 0
    }
}
