/*
 * Declares the InstrumentList query parameter, id 241, a StringParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 241.
	/// </summary>
	[DataContract()]
	public class InstrumentListParameter : StringParameter
	{
		public InstrumentListParameter()
		{
			_name = "InstrumentList";
			_id = 241;
		}
	}
}
