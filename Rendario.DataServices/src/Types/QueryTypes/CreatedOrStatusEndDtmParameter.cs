/*
 * Date-time query parameter whose constructor sets the inherited _name to CreatedOrStatusEndDtm
 * and _id to 214; CreatedOrStatusStartDtm uses 213.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class CreatedOrStatusEndDtmParameter : DatetimeParameter
    {
        public CreatedOrStatusEndDtmParameter()
        {
            _name = "CreatedOrStatusEndDtm";
            _id = 214;
        }
    }
}
