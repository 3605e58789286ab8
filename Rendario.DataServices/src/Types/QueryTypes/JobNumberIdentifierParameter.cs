/*
 * String query parameter whose constructor sets _name to JobNumberIdentifier and _id to 5.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class JobNumberIdentifierParameter : StringParameter
	{
		public JobNumberIdentifierParameter()
		{
			_name = "JobNumberIdentifier";
			_id = 5;
		}
	}
}
