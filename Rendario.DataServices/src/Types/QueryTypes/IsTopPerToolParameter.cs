/*
 * Declares the IsTopPerTool query parameter, id 243, a BooleanParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 243.
	/// </summary>
	[DataContract()]
	public class IsTopPerToolParameter : BooleanParameter
	{
		public IsTopPerToolParameter()
		{
			_name = "IsTopPerTool";
			_id = 243;
		}
	}
}
