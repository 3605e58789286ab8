/*
 * Float query parameter whose constructor sets _name to OffsetX and _id 155.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class OffsetXParameter : FloatParameter
	{
		public OffsetXParameter()
		{
			_name = "OffsetX";
			_id = 155;
		}
	}
}
