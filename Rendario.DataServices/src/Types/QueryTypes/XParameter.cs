/*
 * Float query parameter whose constructor sets _name to X and _id 192.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class XParameter : FloatParameter
	{
		public XParameter()
		{
			_name = "X";
			_id = 192;
		}
	}
}
