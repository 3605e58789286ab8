/*
 * DSIDParameter subclass whose constructor sets the inherited _name to AlignmentSiteListID and the
 * inherited _id to 202.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class AlignmentSiteListIDParameter : DSIDParameter
    {
        public AlignmentSiteListIDParameter()
        {
            _name = "AlignmentSiteListID";
            _id = 202;
        }
    }
}
