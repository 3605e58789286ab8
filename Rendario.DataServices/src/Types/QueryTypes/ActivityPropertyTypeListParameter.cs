/*
 * Query parameter for ActivityPropertyTypeList: a StringParameter whose name and id are fixed
 * once, in its constructor.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 219.
	/// </summary>
	[DataContract()]
	public class ActivityPropertyTypeListParameter : StringParameter
	{
		public ActivityPropertyTypeListParameter()
		{
			_name = "ActivityPropertyTypeList";
			_id = 219;
		}
	}
}
