/*
 * Declares the ExcludeJobActivities query parameter, id 229, a BooleanParameter whose constructor
 * sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 229.
	/// </summary>
	[DataContract()]
	public class ExcludeJobActivitiesParameter : BooleanParameter
	{
		public ExcludeJobActivitiesParameter()
		{
			_name = "ExcludeJobActivities";
			_id = 229;
		}
	}
}
