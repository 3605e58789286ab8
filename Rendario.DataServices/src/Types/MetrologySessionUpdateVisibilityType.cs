namespace Rendario.DataServices.Types
{
    /// <summary>
    /// How the visibility of a metrology session is updated; sent as UpdVisibilityTypeID.
    /// </summary>
    public enum MetrologySessionUpdateVisibilityType : int
    {
        /// <summary>
        /// The update type has not been set.
        /// </summary>
        Unknown = 0
    }
}
