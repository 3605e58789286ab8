/*
 * Float query parameter whose constructor sets _name to TiltBeta and _id 197.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class TiltBetaParameter : FloatParameter
	{
		public TiltBetaParameter()
		{
			_name = "TiltBeta";
			_id = 197;
		}
	}
}
