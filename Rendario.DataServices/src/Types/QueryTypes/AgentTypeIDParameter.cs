/*
 * IdentifyingNumberParameter subclass; its constructor sets _name to AgentTypeID and _id to 181.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class AgentTypeIDParameter : IdentifyingNumberParameter
	{
		public AgentTypeIDParameter()
		{
			_name = "AgentTypeID";
			_id = 181;
		}
	}
}
