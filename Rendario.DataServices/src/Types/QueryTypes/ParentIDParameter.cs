/*
 * DSIDParameter subclass whose constructor sets _name to ParentID and _id 19.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ParentIDParameter : DSIDParameter
	{
		public ParentIDParameter()
		{
			_name = "ParentID";
			_id = 19;
		}
	}
}
