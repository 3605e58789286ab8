/*
 * String query parameter whose constructor sets _name to Description and _id to 4.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class DescriptionParameter : StringParameter
	{
		public DescriptionParameter()
		{
			_name = "Description";
			_id = 4;
		}
	}
}
