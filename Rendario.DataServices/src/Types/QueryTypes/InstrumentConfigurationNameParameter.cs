/*
 * Declares the InstrumentConfigurationName query parameter, id 238, as a StringParameter whose
 * constructor sets inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 238.
	/// </summary>
	[DataContract()]
	public class InstrumentConfigurationNameParameter : StringParameter
	{
		public InstrumentConfigurationNameParameter()
		{
			_name = "InstrumentConfigurationName";
			_id = 238;
		}
	}
}
