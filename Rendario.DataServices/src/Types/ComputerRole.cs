namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for the ComputerRole of a <see cref="Computer"/> element.
    /// </summary>
    public enum ComputerRole : int
    {
        /// <summary>
        /// Used to tell system the ComputerRole hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Tells system to set ComputerRole to Microscope PC value.
        /// </summary>
        MicroscopePC = 1,

        /// <summary>
        /// Tells system to set ComputerRole to Support PC value.
        /// </summary>
        SupportPC = 2
    }
}
