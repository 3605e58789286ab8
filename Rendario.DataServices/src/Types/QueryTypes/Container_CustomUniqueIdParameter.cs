/*
 * String query parameter whose constructor sets the inherited _name to Container_CustomUniqueId
 * and _id to 21.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class Container_CustomUniqueIdParameter : StringParameter
	{
		public Container_CustomUniqueIdParameter()
		{
			_name = "Container_CustomUniqueId";
			_id = 21;
		}
	}
}
