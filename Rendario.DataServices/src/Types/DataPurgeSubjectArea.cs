/*
 * Carries one purge subject area over data contract: its numeric ID, identifying name,
 * description, purge procedure name and a retention period in days.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class DataPurgeSubjectArea
    {
        [DataMember]
        public int PurgeSubjectAreaID { get; set; }

        [DataMember]
        public string IdentifyingName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string PurgeProcedure { get; set; }

        [DataMember]
        public int RetainDays { get; set; }
    }
}
