/*
 * Boolean query parameter whose constructor sets _name to StatusIsTerminal and _id to 10.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class StatusIsTerminalParameter : BooleanParameter
	{
		public StatusIsTerminalParameter()
		{
			_name = "StatusIsTerminal";
			_id = 10;
		}
	}
}
