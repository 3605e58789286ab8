/*
 * Declares the EndDtm query parameter, id 224, a DatetimeParameter whose constructor sets the
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 224.
	/// </summary>
	[DataContract()]
	public class EndDtmParameter : DatetimeParameter
	{
		public EndDtmParameter()
		{
			_name = "EndDtm";
			_id = 224;
		}
	}
}
