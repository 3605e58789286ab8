/*
 * Declares the GridID query parameter, id 234, a StringParameter that sets inherited _name and
 * _id.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
	/// <summary>
	/// Id 234.
	/// </summary>
	[DataContract()]
	public class GridIDParameter : StringParameter
	{
		public GridIDParameter()
		{
			_name = "GridID";
			_id = 234;
		}
	}
}
