/*
 * String query parameter whose constructor sets the inherited _name to RoleName and _id to 188.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class RoleNameParameter : StringParameter
	{
		public RoleNameParameter()
		{
			_name = "RoleName";
			_id = 188;
		}
	}
}
