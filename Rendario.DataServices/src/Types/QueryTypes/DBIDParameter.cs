/*
 * Integer query parameter whose constructor sets only _name, to DBID, and _id, to 208.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class DBIDParameter : IntParameter
    {
        public DBIDParameter()
        {
            _name = "DBID";
            _id = 208;
        }
    }
}
