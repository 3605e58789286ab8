/*
 * Declares the LatestOnly query parameter, id 245, a BooleanParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 245.
	/// </summary>
	[DataContract()]
	public class LatestOnlyParameter : BooleanParameter
	{
		public LatestOnlyParameter()
		{
			_name = "LatestOnly";
			_id = 245;
		}
	}
}
