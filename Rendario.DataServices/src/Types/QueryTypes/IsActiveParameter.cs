/*
 * Boolean query parameter whose constructor sets _name to IsActive and _id to 183.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class IsActiveParameter : BooleanParameter
	{
		public IsActiveParameter()
		{
			_name = "IsActive";
			_id = 183;
		}
	}
}
