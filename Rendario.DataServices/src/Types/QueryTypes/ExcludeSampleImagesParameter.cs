/*
 * Declares the ExcludeSampleImages query parameter, id 231, a BooleanParameter whose constructor
 * sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 231.
	/// </summary>
	[DataContract()]
	public class ExcludeSampleImagesParameter : BooleanParameter
	{
		public ExcludeSampleImagesParameter()
		{
			_name = "ExcludeSampleImages";
			_id = 231;
		}
	}
}
