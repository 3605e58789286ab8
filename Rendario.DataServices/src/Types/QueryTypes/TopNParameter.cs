/*
 * Integer query parameter whose constructor sets _name to TopN and _id to 199;
 * SearchActivityDispositionsQueryParameters uses it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class TopNParameter : IntParameter
    {
        public TopNParameter()
        {
            _name = "TopN";
            _id = 199;
        }
    }
}
