/*
 * Date-time query parameter whose constructor sets _name to ObservedDtm and _id to 23.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ObservedDtmParameter : DatetimeParameter
	{
		public ObservedDtmParameter()
		{
			_name = "ObservedDtm";
			_id = 23;
		}
	}
}
