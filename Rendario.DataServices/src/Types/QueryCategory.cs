namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The category of a stored query.
    /// </summary>
    public enum QueryCategory : int
    {
        /// <summary>
        /// The category has not been set.
        /// </summary>
        Unknown = 0
    }
}
