namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kind of client software; its number is sent as the application scope ID and its name is read from the activities manifest.
    /// </summary>
    public enum SoftwareType : int
    {
        /// <summary>
        /// The software type has not been set.
        /// </summary>
        Unknown = 0,

        UnidentifiedDSClient = 1
    }
}
