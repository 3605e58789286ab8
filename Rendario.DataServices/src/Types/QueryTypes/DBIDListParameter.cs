/*
 * Query parameter for DBIDList: a StringParameter whose constructor assigns its fixed name and id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 223.
	/// </summary>
	[DataContract()]
	public class DBIDListParameter : StringParameter
	{
		public DBIDListParameter()
		{
			_name = "DBIDList";
			_id = 223;
		}
	}
}
