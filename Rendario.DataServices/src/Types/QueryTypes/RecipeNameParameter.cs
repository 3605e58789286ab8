/*
 * String query parameter whose constructor sets _name to RecipeName and _id to 174.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class RecipeNameParameter : StringParameter
	{
		public RecipeNameParameter()
		{
			_name = "RecipeName";
			_id = 174;
		}
	}
}
