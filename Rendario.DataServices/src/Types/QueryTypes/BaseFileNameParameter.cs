/*
 * String query parameter; its constructor sets _name to BaseFileName and _id to 17.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class BaseFileNameParameter : StringParameter
	{
		public BaseFileNameParameter()
		{
			_name = "BaseFileName";
			_id = 17;
		}
	}
}
