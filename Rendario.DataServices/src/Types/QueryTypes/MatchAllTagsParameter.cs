/*
 * Integer, not boolean, query parameter; its constructor sets _name MatchAllTags and _id 218.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	[DataContract()]
	public class MatchAllTagsParameter: IntParameter
	{
		public MatchAllTagsParameter()
		{
			_name = "MatchAllTags";
			_id = 218;
		}
	}
}
