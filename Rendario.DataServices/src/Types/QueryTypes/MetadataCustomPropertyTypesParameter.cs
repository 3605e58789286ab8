/*
 * Declares the MetadataCustomPropertyTypes query parameter, id 247, as a StringParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 247.
	/// </summary>
	[DataContract()]
	public class MetadataCustomPropertyTypesParameter : StringParameter
	{
		public MetadataCustomPropertyTypesParameter()
		{
			_name = "MetadataCustomPropertyTypes";
			_id = 247;
		}
	}
}
