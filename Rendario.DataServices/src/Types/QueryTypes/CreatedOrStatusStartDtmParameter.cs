/*
 * Date-time query parameter whose constructor sets _name to CreatedOrStatusStartDtm and _id to
 * 213, one below CreatedOrStatusEndDtm's 214.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class CreatedOrStatusStartDtmParameter : DatetimeParameter
    {
        public CreatedOrStatusStartDtmParameter()
        {
            _name = "CreatedOrStatusStartDtm";
            _id = 213;
        }
    }
}
