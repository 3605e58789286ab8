/*
 * DSIDParameter subclass whose constructor sets _name to RootActivityExecID and _id to 16.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RootActivityExecIDParameter: DSIDParameter
	{
		public RootActivityExecIDParameter()
		{
			_name = "RootActivityExecID";
			_id = 16;
		}
	}
}
