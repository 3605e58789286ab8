/*
 * Date-time query parameter whose constructor sets _name to FileInsertedDtm and _id to 173.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class FileInsertedDtmParameter : DatetimeParameter
	{
		public FileInsertedDtmParameter()
		{
			_name = "FileInsertedDtm";
			_id = 173;
		}
	} 
}
