/*
 * Declares the StartedDtm query parameter, id 252, a DatetimeParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 252.
	/// </summary>
	[DataContract()]
	public class StartedDtmParameter : DatetimeParameter
	{
		public StartedDtmParameter()
		{
			_name = "StartedDtm";
			_id = 252;
		}
	}
}
