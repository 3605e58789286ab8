/*
 * Float query parameter whose constructor sets _name to OffsetY and _id 156.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class OffsetYParameter : FloatParameter
	{
		public OffsetYParameter()
		{
			_name = "OffsetY";
			_id = 156;
		}
	}
}
