/*
 * IdentifyingNumberParameter subclass; the constructor assigns _name ActivityTypeID and _id 153 on
 * every new instance.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityTypeIDParameter : IdentifyingNumberParameter
	{
		public ActivityTypeIDParameter()
		{
			_name = "ActivityTypeID";
			_id = 153;
		}
	}
}
