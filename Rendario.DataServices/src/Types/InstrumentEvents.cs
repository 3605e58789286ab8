using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A batch of events logged for one instrument, optionally during one activity execution.
    /// </summary>
    [DataContract]
    public class InstrumentEvents
    {
        public InstrumentEvents()
        {
            Events = new List<InstrumentEvent>();
        }

        [DataMember]
        public DSID InstrumentID { get; set; }

        /// <summary>
        /// Null when the events belong to no activity execution.
        /// </summary>
        [DataMember]
        public DSID ActivityExecutionID { get; set; }

        [DataMember]
        public List<InstrumentEvent> Events { get; set; }
    }
}
