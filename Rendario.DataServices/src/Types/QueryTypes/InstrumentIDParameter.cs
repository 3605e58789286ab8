/*
 * Declares the InstrumentID query parameter, id 239, a DSIDParameter whose constructor sets
 * inherited _name and _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 239.
	/// </summary>
	[DataContract()]
	public class InstrumentIDParameter : DSIDParameter
	{
		public InstrumentIDParameter()
		{
			_name = "InstrumentID";
			_id = 239;
		}
	}
}
