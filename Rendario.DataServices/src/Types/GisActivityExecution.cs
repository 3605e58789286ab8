/*
 * Abstract base class for GIS executions that adds serialized metadata to ActivityExecution.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public abstract class GisActivityExecution : ActivityExecution, IHasMetadata
    {
        [DataMember]
        public DsMetadata Metadata { get; set; }
    }
}
