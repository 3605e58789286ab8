/*
 * String query parameter whose constructor sets _name to LastName and _id 186.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class LastNameParameter : StringParameter
	{
		public LastNameParameter()
		{
			_name = "LastName";
			_id = 186;
		}
	}
}
