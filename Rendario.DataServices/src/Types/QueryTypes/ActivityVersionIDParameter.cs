/*
 * DSIDParameter subclass; its constructor sets the inherited _name to ActivityVersionID and _id to
 * 8.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ActivityVersionIDParameter : DSIDParameter
	{
		public ActivityVersionIDParameter()
		{
			_name = "ActivityVersionID";
			_id = 8;
		}
	}
}
