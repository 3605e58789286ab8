/*
 * String query parameter whose constructor sets _name to ItemType and _id 25.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ItemTypeParameter : StringParameter
	{
		public ItemTypeParameter()
		{
			_name = "ItemType";
			_id = 25;
		}
	}
}
