/*
 * DSIDParameter subclass named ActivityID with _id 7, both set in its constructor.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityIDParameter : DSIDParameter
	{
		public ActivityIDParameter()
		{
			_name = "ActivityID";
			_id = 7;
		}
	}
}
