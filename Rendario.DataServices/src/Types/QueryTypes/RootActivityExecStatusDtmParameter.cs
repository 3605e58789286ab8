/*
 * Date-time query parameter whose constructor sets the inherited _name to
 * RootActivityExecStatusDtm and _id to 165.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RootActivityExecStatusDtmParameter : DatetimeParameter
	{
		public RootActivityExecStatusDtmParameter()
		{
			_name = "RootActivityExecStatusDtm";
			_id = 165;
		}
	}
}
