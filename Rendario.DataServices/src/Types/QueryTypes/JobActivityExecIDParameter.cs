/*
 * IdentifyingNumberParameter subclass whose constructor sets the inherited _name to
 * JobActivityExecID and the inherited _id to 212.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class JobActivityExecIDParameter : IdentifyingNumberParameter
    {
        public JobActivityExecIDParameter()
        {
            _name = "JobActivityExecID";
            _id = 212;
        }
    }
}
