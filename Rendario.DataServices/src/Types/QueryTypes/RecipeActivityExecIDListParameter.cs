/*
 * String-typed query parameter whose constructor sets the inherited _name to
 * RecipeActivityExecIDList and _id to 198.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class RecipeActivityExecIDListParameter : StringParameter
	{

		public RecipeActivityExecIDListParameter()
		{
			_name = "RecipeActivityExecIDList";
			_id = 198;
		}
	}
}
