/*
 * Declares the SysConfigScopeID query parameter, id 253, an IdentifyingNumberParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 253.
	/// </summary>
	[DataContract()]
	public class SysConfigScopeIDParameter : IdentifyingNumberParameter
	{
		public SysConfigScopeIDParameter()
		{
			_name = "SysConfigScopeID";
			_id = 253;
		}
	}
}
