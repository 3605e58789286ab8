/*
 * IdentifyingNumberParameter subclass whose constructor sets the inherited _name to ProcessRoleID
 * and the inherited _id to 204.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ProcessRoleIDParameter : IdentifyingNumberParameter
    {
        public ProcessRoleIDParameter()
        {
            _name = "ProcessRoleID";
            _id = 204;
        }
    }
}
