namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The pages of the viewer web site; the number is sent to look up a page's relative address.
    /// </summary>
    public enum WebPageName : int
    {
        /// <summary>
        /// The page has not been set.
        /// </summary>
        Unknown = 0
    }
}
