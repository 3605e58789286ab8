/*
 * IdentifyingNumberParameter subclass whose constructor sets the inherited _name to
 * RecipeActivityExecID and _id to 172.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class RecipeActivityExecIDParameter : IdentifyingNumberParameter
	{
		public RecipeActivityExecIDParameter()
		{
			_name = "RecipeActivityExecID";
			_id = 172;
		}
	}
}
