/*
 * IdentifyingNumberParameter subclass whose constructor sets _name to FileTypeID and _id to 18.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class FileTypeIDParameter : IdentifyingNumberParameter
	{
		public FileTypeIDParameter()
		{
			_name = "FileTypeID";
			_id = 18;
		}
	}
}
