/*
 * String query parameter whose constructor sets _name to SiteLocationName and _id to 177.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class SiteLocationNameParameter : StringParameter
	{
		public SiteLocationNameParameter()
		{
			_name = "SiteLocationName";
			_id = 177;
		}
	}
}
