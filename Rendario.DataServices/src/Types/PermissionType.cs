namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kinds of permission an agent holds on a securable.
    /// </summary>
    public enum PermissionType : int
    {
        /// <summary>
        /// The permission has not been set.
        /// </summary>
        Unknown = 0
    }
}
