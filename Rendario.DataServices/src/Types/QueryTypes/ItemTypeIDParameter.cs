/*
 * IdentifyingNumberParameter subclass whose constructor sets _name to ItemTypeID and _id to 24.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ItemTypeIDParameter : IdentifyingNumberParameter
	{
		public ItemTypeIDParameter()
		{
			_name = "ItemTypeID";
			_id = 24;
		}
	}
}
