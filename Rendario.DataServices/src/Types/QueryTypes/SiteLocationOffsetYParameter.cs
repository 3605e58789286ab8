/*
 * Float query parameter whose constructor sets the inherited _name to SiteLocationOffsetY and _id
 * to 179.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class SiteLocationOffsetYParameter : FloatParameter
	{
		public SiteLocationOffsetYParameter()
		{
			_name = "SiteLocationOffsetY";
			_id = 179;
		}
	}
}
