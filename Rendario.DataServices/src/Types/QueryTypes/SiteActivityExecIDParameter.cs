/*
 * DSIDParameter subclass whose constructor sets the inherited _name to SiteActivityExecID and _id
 * to 167.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class SiteActivityExecIDParameter : DSIDParameter
	{
		public SiteActivityExecIDParameter()
		{
			_name = "SiteActivityExecID";
			_id = 167;
		}
	}
}
