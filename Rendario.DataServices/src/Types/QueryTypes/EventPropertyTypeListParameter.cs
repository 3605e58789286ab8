/*
 * Declares the EventPropertyTypeList query parameter, id 227, a StringParameter whose constructor
 * sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 227.
	/// </summary>
	[DataContract()]
	public class EventPropertyTypeListParameter : StringParameter
	{
		public EventPropertyTypeListParameter()
		{
			_name = "EventPropertyTypeList";
			_id = 227;
		}
	}
}
