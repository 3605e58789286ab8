/*
 * Declares the ProcessRoleIDList query parameter, id 248, a StringParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 248.
	/// </summary>
	[DataContract()]
	public class ProcessRoleIDListParameter : StringParameter
	{
		public ProcessRoleIDListParameter()
		{
			_name = "ProcessRoleIDList";
			_id = 248;
		}
	}
}
