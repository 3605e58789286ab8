/*
 * String query parameter; its constructor sets _name to LoginName and _id 182.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class LoginNameParameter : StringParameter
	{
		public LoginNameParameter()
		{
			_name = "LoginName";
			_id = 182;
		}
	}
}
