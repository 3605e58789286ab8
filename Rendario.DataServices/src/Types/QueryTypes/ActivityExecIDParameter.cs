/*
 * DSIDParameter subclass whose constructor assigns the inherited _name ActivityExecID and _id 13.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ActivityExecIDParameter : DSIDParameter
	{
		public ActivityExecIDParameter()
		{
			_name = "ActivityExecID";
			_id = 13;
		}
	}
}
