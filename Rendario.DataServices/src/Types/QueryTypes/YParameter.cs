/*
 * Float query parameter whose constructor sets _name to Y and _id 193.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class YParameter : FloatParameter
	{
		public YParameter()
		{
			_name = "Y";
			_id = 193;
		}
	}
}
