/*
 * String query parameter; its constructor fills the inherited _name with ActivityExecNodeName and
 * _id with 171.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ActivityExecNodeNameParameter : StringParameter
	{
		public ActivityExecNodeNameParameter()
		{
			_name = "ActivityExecNodeName";
			_id = 171;
		}
	}
}
