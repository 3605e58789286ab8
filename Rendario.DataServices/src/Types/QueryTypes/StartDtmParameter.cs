/*
 * Declares the StartDtm query parameter, id 251, a DatetimeParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 251.
	/// </summary>
	[DataContract()]
	public class StartDtmParameter : DatetimeParameter
	{
		public StartDtmParameter()
		{
			_name = "StartDtm";
			_id = 251;
		}
	}
}
