/*
 * String-typed query parameter whose constructor sets the inherited _name to RootActivityExecLotID
 * and _id to 158.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RootActivityExecLotIDParameter : StringParameter
	{
		public RootActivityExecLotIDParameter()
		{
			_name = "RootActivityExecLotID";
			_id = 158;
		}
	}
}
