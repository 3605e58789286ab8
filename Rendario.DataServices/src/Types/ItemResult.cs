/*
 * A result that carries one Item alongside the activity execution it inherits from ResultBase.
 */
using System.Data.Common;
using System.Dynamic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class ItemResult : ResultBase, IHasItem
    {
        [DataMember]
        public Item Item { get; set; }
    }
}
