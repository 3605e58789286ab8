/*
 * Integer query parameter whose constructor sets the inherited _name to ActivityExecutionStatus
 * and _id to 9.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityExecutionStatusParameter : IntParameter
	{
		public ActivityExecutionStatusParameter()
		{
			_name = "ActivityExecutionStatus";
			_id = 9;
		}
	}
}
