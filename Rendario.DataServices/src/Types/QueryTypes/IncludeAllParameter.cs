/*
 * Declares the IncludeAll query parameter, id 235, a BooleanParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 235.
	/// </summary>
	[DataContract()]
	public class IncludeAllParameter : BooleanParameter
	{
		public IncludeAllParameter()
		{
			_name = "IncludeAll";
			_id = 235;
		}
	}
}
