namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The role of a site list.
    /// </summary>
    public enum SiteRole : int
    {
        /// <summary>
        /// The site role has not been set.
        /// </summary>
        Unknown = 0
    }
}
