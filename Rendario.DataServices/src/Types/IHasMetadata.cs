namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Interface is implemented by objects that have a metadata property.
    /// </summary>
    interface IHasMetadata
    {
        /// <summary>
        /// Holds at most one metadata object.
        /// </summary>
        DsMetadata Metadata { get; set; }
    }
}
