/*
 * Date-time query parameter whose constructor sets the inherited _name to CreatedDatetime and _id
 * to 1.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class CreatedDatetimeParameter : DatetimeParameter
	{
		public CreatedDatetimeParameter()
		{
			_name = "CreatedDatetime";
			_id = 1;
		}
	}
}
