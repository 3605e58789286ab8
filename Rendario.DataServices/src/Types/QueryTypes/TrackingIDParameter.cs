/*
 * Declares the TrackingID query parameter, id 254, a StringParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 254.
	/// </summary>
	[DataContract()]
	public class TrackingIDParameter : StringParameter
	{
		public TrackingIDParameter()
		{
			_name = "TrackingID";
			_id = 254;
		}
	}
}
