namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The orientation of a sample map.
    /// </summary>
    public enum OrientationType : int
    {
        /// <summary>
        /// The orientation has not been set.
        /// </summary>
        Unknown = 0
    }
}
