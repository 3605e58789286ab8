/*
 * GUID query parameter; its constructor sets _name to ActivityGuid and _id to 11.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityGuidParameter : GuidParameter
	{
		public ActivityGuidParameter()
		{
			_name = "ActivityGuid";
			_id = 11;
		}
	}
}
