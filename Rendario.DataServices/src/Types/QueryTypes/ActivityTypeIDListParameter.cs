/*
 * Query parameter for ActivityTypeIDList: a StringParameter whose constructor sets its fixed name
 * and id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 220.
	/// </summary>
	[DataContract()]
	public class ActivityTypeIDListParameter : StringParameter
	{
		public ActivityTypeIDListParameter()
		{
			_name = "ActivityTypeIDList";
			_id = 220;
		}
	}
}
