/*
 * Boolean query parameter; its constructor sets _name to IsSystem and _id 184.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class IsSystemParameter : BooleanParameter
	{
		public IsSystemParameter()
		{
			_name = "IsSystem";
			_id = 184;
		}
	}
}
