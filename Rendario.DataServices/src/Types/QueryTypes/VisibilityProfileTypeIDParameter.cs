/*
 * Declares the VisibilityProfileTypeID query parameter, id 255, as an IdentifyingNumberParameter
 * whose constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 255.
	/// </summary>
	[DataContract()]
	public class VisibilityProfileTypeIDParameter : IdentifyingNumberParameter
	{
		public VisibilityProfileTypeIDParameter()
		{
			_name = "VisibilityProfileTypeID";
			_id = 255;
		}
	}
}
