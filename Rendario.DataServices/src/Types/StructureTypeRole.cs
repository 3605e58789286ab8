namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The role of a structure type.
    /// </summary>
    public enum StructureTypeRole : int
    {
        /// <summary>
        /// The structure type role has not been set.
        /// </summary>
        Unknown = 0
    }
}
