/*
 * GUID query parameter whose constructor sets the inherited _name to ActivityVersionGuid and _id
 * to 12.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityVersionGuidParameter : GuidParameter
	{
		public ActivityVersionGuidParameter()
		{
			_name = "ActivityVersionGuid";
			_id = 12;
		}
	}
}
