/*
 * IdentifyingNumberParameter subclass whose constructor sets the inherited _name to
 * ActivityExecTypeID and _id to 190.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityExecTypeIDParameter : IdentifyingNumberParameter
	{
		public ActivityExecTypeIDParameter()
		{
			_name = "ActivityExecTypeID";
			_id = 190;
		}
	}
}
