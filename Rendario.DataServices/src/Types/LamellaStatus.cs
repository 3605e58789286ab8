namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The status of a lamella.
    /// </summary>
    public enum LamellaStatus : int
    {
        /// <summary>
        /// The status has not been set.
        /// </summary>
        Unknown = 0
    }
}
