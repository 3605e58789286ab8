/*
 * Integer query parameter whose constructor sets the inherited _name to Seconds and _id to 215.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class SecondsParameter : IntParameter
    {
        public SecondsParameter()
        {
            _name = "Seconds";
            _id = 215;
        }
    }
}
