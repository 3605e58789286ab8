/*
 * Query parameter for AfterActivityUniqueNames: a StringParameter whose name and id are set once,
 * in its constructor.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 221.
	/// </summary>
	[DataContract()]
	public class AfterActivityUniqueNamesParameter : StringParameter
	{
		public AfterActivityUniqueNamesParameter()
		{
			_name = "AfterActivityUniqueNames";
			_id = 221;
		}
	}
}
