using Rendario.DataServices.Types;
namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Interface is implemented by objects that have an item property.
    /// </summary>
    interface IHasItem
    {
        /// <summary>
        /// Each IHasItem object has 0 or 1 item properties.
        /// </summary>
        Item Item { get; set; }
    }
}
