/*
 * Declares the JobName query parameter, id 244, a StringParameter whose constructor sets inherited
 * _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 244.
	/// </summary>
	[DataContract()]
	public class JobNameParameter : StringParameter
	{
		public JobNameParameter()
		{
			_name = "JobName";
			_id = 244;
		}
	}
}
