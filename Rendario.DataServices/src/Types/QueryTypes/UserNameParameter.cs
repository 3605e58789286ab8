/*
 * String query parameter whose constructor sets _name to UserName and _id 20.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class UserNameParameter : StringParameter
	{
		public UserNameParameter()
		{
			_name = "UserName";
			_id = 20;
		}
	}
}
