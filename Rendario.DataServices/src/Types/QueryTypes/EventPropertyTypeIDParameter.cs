/*
 * Declares the EventPropertyTypeID query parameter, id 225, an IdentifyingNumberParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 225.
	/// </summary>
	[DataContract()]
	public class EventPropertyTypeIDParameter : IdentifyingNumberParameter
	{
		public EventPropertyTypeIDParameter()
		{
			_name = "EventPropertyTypeID";
			_id = 225;
		}
	}
}
