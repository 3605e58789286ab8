/*
 * String query parameter whose constructor sets the inherited _name to NodeName and _id to 164.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class NodeNameParameter : StringParameter
	{
		public NodeNameParameter()
		{
			_name = "NodeName";
			_id = 164;
		}
	}
}
