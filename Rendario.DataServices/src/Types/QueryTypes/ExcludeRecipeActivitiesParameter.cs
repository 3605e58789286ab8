/*
 * Declares the ExcludeRecipeActivities query parameter, id 230, as a BooleanParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 230.
	/// </summary>
	[DataContract()]
	public class ExcludeRecipeActivitiesParameter : BooleanParameter
	{
		public ExcludeRecipeActivitiesParameter()
		{
			_name = "ExcludeRecipeActivities";
			_id = 230;
		}
	}
}
