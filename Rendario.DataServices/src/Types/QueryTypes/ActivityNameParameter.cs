/*
 * String query parameter whose constructor sets _name to ActivityName and _id to 6.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ActivityNameParameter : StringParameter
	{
		public ActivityNameParameter()
		{
			_name = "ActivityName";
			_id = 6;
		}
	}
}
