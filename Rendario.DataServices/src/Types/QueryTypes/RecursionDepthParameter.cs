/*
 * Integer query parameter whose constructor sets _name to RecursionDepth and _id to 152.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RecursionDepthParameter : IntParameter
	{
		public RecursionDepthParameter()
		{
			_name = "RecursionDepth";
			_id = 152;
		}
	}
}
