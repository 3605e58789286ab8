/*
 * Date-time query parameter whose constructor sets the inherited name ActivityExecDtm and id 15.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityExecDtmParameter : DatetimeParameter
	{
		public ActivityExecDtmParameter()
		{
			_name = "ActivityExecDtm";
			_id = 15;
		}
	}
}
