/*
 * DSIDParameter subclass whose constructor sets the inherited _name to ProcessSiteListID and _id
 * to 201.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ProcessSiteListIDParameter : DSIDParameter
    {
        public ProcessSiteListIDParameter()
        {
            _name = "ProcessSiteListID";
            _id = 201;
        }
    }
}
