/*
 * Float query parameter whose constructor sets the inherited _name to SiteLocationOffsetX and _id
 * to 178.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class SiteLocationOffsetXParameter : FloatParameter
	{
		public SiteLocationOffsetXParameter()
		{
			_name = "SiteLocationOffsetX";
			_id = 178;
		}
	}
}
