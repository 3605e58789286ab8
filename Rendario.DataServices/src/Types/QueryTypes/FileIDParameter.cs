/*
 * DSIDParameter subclass whose constructor sets _name to FileID and _id to 161.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class FileIDParameter : DSIDParameter
	{
		public FileIDParameter()
		{
			_name = "FileID";
			_id = 161;
		}
	}
}
