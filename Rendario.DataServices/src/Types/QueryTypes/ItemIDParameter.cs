/*
 * DSIDParameter subclass whose constructor sets _name to ItemID and _id to 175.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ItemIDParameter: DSIDParameter
	{
		public ItemIDParameter()
		{
			_name = "ItemID";
			_id = 175;
		}
	}
}
