namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kinds of item in a system configuration.
    /// </summary>
    public enum SystemConfigItemType : int
    {
        /// <summary>
        /// The item type has not been set.
        /// </summary>
        Unknown = 0
    }
}
