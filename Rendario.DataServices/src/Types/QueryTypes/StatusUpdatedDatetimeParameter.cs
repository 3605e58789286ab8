/*
 * Date-time query parameter whose constructor sets the inherited _name to StatusUpdatedDatetime
 * and the inherited _id to 2.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class StatusUpdatedDatetimeParameter : DatetimeParameter
	{
		public StatusUpdatedDatetimeParameter()
		{
			_name = "StatusUpdatedDatetime";
			_id = 2;
		}
	}
}
