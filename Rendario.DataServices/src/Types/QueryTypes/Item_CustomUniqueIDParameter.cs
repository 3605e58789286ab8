/*
 * String query parameter whose constructor sets the inherited _name to Item_CustomUniqueID and _id
 * to 26.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class Item_CustomUniqueIDParameter : StringParameter
	{
		public Item_CustomUniqueIDParameter()
		{
			_name = "Item_CustomUniqueID";
			_id = 26;
		}
	}
}
