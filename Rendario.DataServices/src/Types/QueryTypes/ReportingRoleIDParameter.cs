/*
 * IdentifyingNumberParameter subclass whose constructor sets the inherited _name to
 * ReportingRoleID and _id to 160.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ReportingRoleIDParameter : IdentifyingNumberParameter
	{
		public ReportingRoleIDParameter()
		{
			_name = "ReportingRoleID";
			_id = 160;
		}
	} 
}
