/*
 * String query parameter whose constructor sets the inherited _name to CustomUniqueIdentifier and
 * the inherited _id to 3.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class CustomUniqueIdentifierParameter : StringParameter
	{
		public CustomUniqueIdentifierParameter()
		{
			_name = "CustomUniqueIdentifier";
			_id = 3;
		}
	}
}
