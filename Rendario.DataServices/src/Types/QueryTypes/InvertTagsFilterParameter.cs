/*
 * Declares the InvertTagsFilter query parameter, id 242, a BooleanParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 242.
	/// </summary>
	[DataContract()]
	public class InvertTagsFilterParameter : BooleanParameter
	{
		public InvertTagsFilterParameter()
		{
			_name = "InvertTagsFilter";
			_id = 242;
		}
	}
}
