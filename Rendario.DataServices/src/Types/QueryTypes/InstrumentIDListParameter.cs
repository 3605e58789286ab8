/*
 * Declares the InstrumentIDList query parameter, id 240, a StringParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 240.
	/// </summary>
	[DataContract()]
	public class InstrumentIDListParameter : StringParameter
	{
		public InstrumentIDListParameter()
		{
			_name = "InstrumentIDList";
			_id = 240;
		}
	}
}
