namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for a <see cref="ProtocolType"/> of a <see cref="DsFile"/> object.
    /// </summary>
    public enum FileProtocolType : int
    {
        /// <summary>
        /// Used to tell the system the ProtocolType hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Tells system to set protocol to LocalVolume.
        /// </summary>
        LocalVolume = 1,

        /// <summary>
        /// Tells system to set protocol to UNC.
        /// </summary>
        UNC = 2,

        /// <summary>
        /// Tells system to set protocol to HTTP.
        /// </summary>
        HTTP = 3,

        /// <summary>
        /// Tells system to set protocol to FTP.
        /// </summary>
        FTP = 4,

        /// <summary>
        /// Tells system to set protocol to HTTPS.
        /// </summary>
        HTTPS = 5,

        /// <summary>
        /// Tells system to set protocol to LocalVolumeUnix.
        /// </summary>
        LocalVolumeUnix = 6
    }
}
