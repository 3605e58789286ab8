/*
 * Float query parameter whose constructor sets _name to Z and _id 194.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ZParameter : FloatParameter
	{
		public ZParameter()
		{
			_name = "Z";
			_id = 194;
		}
	}
}
