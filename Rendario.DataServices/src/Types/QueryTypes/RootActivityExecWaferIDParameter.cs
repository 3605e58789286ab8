/*
 * String-typed query parameter whose constructor sets the inherited _name to
 * RootActivityExecWaferID and _id to 157.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RootActivityExecWaferIDParameter : StringParameter
	{
		public RootActivityExecWaferIDParameter()
		{
			_name = "RootActivityExecWaferID";
			_id = 157;
		}
	}
}
