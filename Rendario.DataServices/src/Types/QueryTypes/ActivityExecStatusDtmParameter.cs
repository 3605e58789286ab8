/*
 * Date-time query parameter; constructing it sets the inherited _name to ActivityExecStatusDtm and
 * _id to 170.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityExecStatusDtmParameter : DatetimeParameter
	{
        public ActivityExecStatusDtmParameter()
		{
			_name = "ActivityExecStatusDtm";
			_id = 170;
		}
	}
}
