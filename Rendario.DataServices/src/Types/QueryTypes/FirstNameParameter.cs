/*
 * String query parameter whose constructor sets _name to FirstName and _id to 185.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class FirstNameParameter : StringParameter
	{
		public FirstNameParameter()
		{
			_name = "FirstName";
			_id = 185;
		}
	}
}
