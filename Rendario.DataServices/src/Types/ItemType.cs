namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kinds of item, containers and instruments among them.
    /// </summary>
    public enum ItemType : int
    {
        /// <summary>
        /// The item type has not been set.
        /// </summary>
        Unknown = 0,

        UnspecifiedInstrument = 1
    }
}
