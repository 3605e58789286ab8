/*
 * Float query parameter whose constructor sets _name to Rotation and _id 195.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class RotationParameter : FloatParameter
	{
		public RotationParameter()
		{
			_name = "Rotation";
			_id = 195;
		}
	}
}
