/*
 * Declares the EventPropertyTypeIDList query parameter, id 226, as a StringParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 226.
	/// </summary>
	[DataContract()]
	public class EventPropertyTypeIDListParameter : StringParameter
	{
		public EventPropertyTypeIDListParameter()
		{
			_name = "EventPropertyTypeIDList";
			_id = 226;
		}
	}
}
