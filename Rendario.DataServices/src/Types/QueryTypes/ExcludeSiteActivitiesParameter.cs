/*
 * Declares the ExcludeSiteActivities query parameter, id 232, as a BooleanParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 232.
	/// </summary>
	[DataContract()]
	public class ExcludeSiteActivitiesParameter : BooleanParameter
	{
		public ExcludeSiteActivitiesParameter()
		{
			_name = "ExcludeSiteActivities";
			_id = 232;
		}
	}
}
