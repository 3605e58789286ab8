/*
 * DSIDParameter subclass whose constructor sets the inherited _name AgentID and _id 180.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class AgentIDParameter : DSIDParameter
	{
		public AgentIDParameter()
		{
			_name = "AgentID";
			_id = 180;
		}
	}
}
