/*
 * String-typed query parameter, despite the ID in its name; constructor sets _name BatchID, _id
 * 176.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class BatchIDParameter : StringParameter
	{
		public BatchIDParameter()
		{
			_name = "BatchID";
			_id = 176;
		}
	}
}
