/*
 * IdentifyingNumberParameter subclass whose constructor sets the inherited _name to
 * ApplicationScopeID and _id to 159.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class ApplicationScopeIDParameter : IdentifyingNumberParameter
	{
		public ApplicationScopeIDParameter()
		{
			_name = "ApplicationScopeID";
			_id = 159;
		}
	}
}
