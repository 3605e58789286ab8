/*
 * String query parameter whose constructor sets the inherited _name to RootActivityExecNodeName
 * and the _id to 166.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class RootActivityExecNodeNameParameter : StringParameter
	{
		public RootActivityExecNodeNameParameter()
		{
			_name = "RootActivityExecNodeName";
			_id = 166;
		}
	}
}
