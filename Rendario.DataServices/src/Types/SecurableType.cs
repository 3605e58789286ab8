namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kinds of securable.
    /// </summary>
    public enum SecurableType : int
    {
        /// <summary>
        /// The securable type has not been set.
        /// </summary>
        Unknown = 0
    }
}
