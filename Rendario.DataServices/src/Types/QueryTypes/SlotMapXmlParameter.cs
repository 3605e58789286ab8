/*
 * Declares the SlotMapXml query parameter, id 250, an XmlParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 250.
	/// </summary>
	[DataContract()]
	public class SlotMapXmlParameter : XmlParameter
	{
		public SlotMapXmlParameter()
		{
			_name = "SlotMapXml";
			_id = 250;
		}
	}
}
