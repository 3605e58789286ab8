/*
 * String query parameter whose constructor sets the inherited _name to SiteActivityExecNodeName
 * and the _id to 169.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class SiteActivityExecNodeNameParameter : StringParameter
	{
		public SiteActivityExecNodeNameParameter()
		{
			_name = "SiteActivityExecNodeName";
			_id = 169;
		}
	}
}
