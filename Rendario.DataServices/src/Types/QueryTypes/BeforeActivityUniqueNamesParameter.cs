/*
 * Query parameter for BeforeActivityUniqueNames: a StringParameter whose name and id are fixed by
 * its constructor.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 222.
	/// </summary>
	[DataContract()]
	public class BeforeActivityUniqueNamesParameter : StringParameter
	{
		public BeforeActivityUniqueNamesParameter()
		{
			_name = "BeforeActivityUniqueNames";
			_id = 222;
		}
	}
}
