/*
 * String-typed query parameter whose constructor sets _name to LotID and _id to 163.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class LotIDParameter : StringParameter
	{
		public LotIDParameter()
		{
			_name = "LotID";
			_id = 163;
		}
	}
}
