namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The scope a group of settings belongs to.
    /// </summary>
    public enum SettingScope : int
    {
        /// <summary>
        /// The scope has not been set.
        /// </summary>
        Unknown = 0,

        RENDARIOViewer = 1,
        Metadata = 2,
        DSService = 3
    }
}
