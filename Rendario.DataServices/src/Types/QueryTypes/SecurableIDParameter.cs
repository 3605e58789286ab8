/*
 * IdentifyingNumberParameter subclass whose constructor sets _name to SecurableID and _id to 191.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class SecurableIDParameter : IdentifyingNumberParameter
	{
		public SecurableIDParameter()
		{
			_name = "SecurableID";
			_id = 191;
		}
	}
}
