/*
 * Declares the IncludeAllFailures query parameter, id 236, a BooleanParameter whose constructor
 * sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 236.
	/// </summary>
	[DataContract()]
	public class IncludeAllFailuresParameter : BooleanParameter
	{
		public IncludeAllFailuresParameter()
		{
			_name = "IncludeAllFailures";
			_id = 236;
		}
	}
}
