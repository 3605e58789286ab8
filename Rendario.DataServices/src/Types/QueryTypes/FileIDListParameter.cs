/*
 * Declares the FileIDList query parameter, id 233, a StringParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 233.
	/// </summary>
	[DataContract()]
	public class FileIDListParameter : StringParameter
	{
		public FileIDListParameter()
		{
			_name = "FileIDList";
			_id = 233;
		}
	}
}
