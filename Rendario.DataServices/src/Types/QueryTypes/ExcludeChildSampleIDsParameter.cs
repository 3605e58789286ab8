/*
 * Declares the ExcludeChildSampleIDs query parameter, id 228, a BooleanParameter whose constructor
 * sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 228.
	/// </summary>
	[DataContract()]
	public class ExcludeChildSampleIDsParameter : BooleanParameter
	{
		public ExcludeChildSampleIDsParameter()
		{
			_name = "ExcludeChildSampleIDs";
			_id = 228;
		}
	}
}
