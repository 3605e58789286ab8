using Rendario.DataServices.Types;
namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Interface is implemented by objects that have a file property.
    /// </summary>
    interface IHasFile
    {
        /// <summary>
        /// Each IHasFile object has 0 or 1 file properties.
        /// </summary>
        DsFile File { get; set; }
    }
}
