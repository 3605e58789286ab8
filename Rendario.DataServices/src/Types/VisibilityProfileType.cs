namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The visibility profile of an activity; sent as VisibilityProfileTypeID.
    /// </summary>
    public enum VisibilityProfileType : int
    {
        /// <summary>
        /// The visibility profile has not been set.
        /// </summary>
        Unknown = 0
    }
}
