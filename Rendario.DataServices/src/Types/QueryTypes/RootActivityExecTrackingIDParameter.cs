/*
 * Declares the RootActivityExecTrackingID query parameter, id 249, as a StringParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 249.
	/// </summary>
	[DataContract()]
	public class RootActivityExecTrackingIDParameter : StringParameter
	{
		public RootActivityExecTrackingIDParameter()
		{
			_name = "RootActivityExecTrackingID";
			_id = 249;
		}
	}
}
