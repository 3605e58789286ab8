/*
 * String query parameter whose constructor sets _name to NodeLabel and _id to 14.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class NodeLabelParameter : StringParameter
	{
		public NodeLabelParameter()
		{
			_name = "NodeLabel";
			_id = 14;
		}
	}
}
