/*
 * Date-time query parameter whose constructor sets the inherited _name to
 * SiteActivityExecStatusDtm and _id to 168.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class SiteActivityExecStatusDtmParameter : DatetimeParameter
	{
		public SiteActivityExecStatusDtmParameter()
		{
			_name = "SiteActivityExecStatusDtm";
			_id = 168;
		}
	}
}
