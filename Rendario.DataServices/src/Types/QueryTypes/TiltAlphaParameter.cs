/*
 * Float query parameter whose constructor sets _name to TiltAlpha and _id 196.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class TiltAlphaParameter : FloatParameter
	{
		public TiltAlphaParameter()
		{
			_name = "TiltAlpha";
			_id = 196;
		}
	}
}
