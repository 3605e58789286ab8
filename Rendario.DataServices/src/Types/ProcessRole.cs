namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The process role of an activity execution; sent as ProcessRoleID.
    /// </summary>
    public enum ProcessRole : int
    {
        /// <summary>
        /// The process role has not been set.
        /// </summary>
        Unknown = 0
    }
}
