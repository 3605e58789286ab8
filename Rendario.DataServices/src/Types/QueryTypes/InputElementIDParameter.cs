/*
 * DSIDParameter subclass whose constructor sets _name to InputElementID and _id to 189.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class InputElementIDParameter : DSIDParameter
	{
		public InputElementIDParameter()
		{
			_name = "InputElementID";
			_id = 189;
		}
	}
}
