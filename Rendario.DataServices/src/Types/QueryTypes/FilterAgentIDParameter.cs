/*
 * DSIDParameter subclass whose constructor sets the inherited _name to FilterAgentID and _id to
 * 200.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class FilterAgentIDParameter : DSIDParameter
    {
        public FilterAgentIDParameter()
        {
            _name = "FilterAgentID";
            _id = 200;
        }
    }
}
