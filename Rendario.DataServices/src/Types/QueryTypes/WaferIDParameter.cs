/*
 * String-typed query parameter whose constructor sets _name to WaferID and _id 162.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class WaferIDParameter : StringParameter
	{
		public WaferIDParameter()
		{
			_name = "WaferID";
			_id = 162;
		}
	}
}
