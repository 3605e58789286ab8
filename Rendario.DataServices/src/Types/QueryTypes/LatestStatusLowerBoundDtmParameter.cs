/*
 * Declares the LatestStatusLowerBoundDtm query parameter, id 246, as a DatetimeParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 246.
	/// </summary>
	[DataContract()]
	public class LatestStatusLowerBoundDtmParameter : DatetimeParameter
	{
		public LatestStatusLowerBoundDtmParameter()
		{
			_name = "LatestStatusLowerBoundDtm";
			_id = 246;
		}
	}
}
