/*
 * Declares the IncludeMinimalData query parameter, id 237, a BooleanParameter whose constructor
 * sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 237.
	/// </summary>
	[DataContract()]
	public class IncludeMinimalDataParameter : BooleanParameter
	{
		public IncludeMinimalDataParameter()
		{
			_name = "IncludeMinimalData";
			_id = 237;
		}
	}
}
