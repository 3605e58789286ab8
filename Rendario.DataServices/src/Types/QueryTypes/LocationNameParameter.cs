/*
 * String query parameter whose constructor sets _name to LocationName and _id to 154.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class LocationNameParameter : StringParameter
	{
		public LocationNameParameter()
		{
			_name = "LocationName";
			_id = 154;
		}
	}
}
