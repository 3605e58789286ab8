/*
 * Date-time query parameter whose constructor sets _name to ExecutedDtm and _id to 22.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ExecutedDtmParameter : DatetimeParameter
	{
		public ExecutedDtmParameter()
		{
			_name = "ExecutedDtm";
			_id = 22;
		}
	}
}
