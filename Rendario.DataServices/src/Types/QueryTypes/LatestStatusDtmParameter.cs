/*
 * Date-time query parameter whose constructor sets the inherited _name to LatestStatusDtm and _id
 * to 211.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class LatestStatusDtmParameter : DatetimeParameter
    {
        public LatestStatusDtmParameter()
        {
            _name = "LatestStatusDtm";
            _id = 211;
        }
    }
}
