/*
 * DSIDParameter subclass whose constructor sets _name to RoleID and _id 187.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RoleIDParameter : DSIDParameter
	{
		public RoleIDParameter()
		{
			_name = "RoleID";
			_id = 187;
		}
	}
}
