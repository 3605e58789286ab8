/*
 * Describes a client session sent to the service. The constructor fills in the assembly, network
 * and hardware identity from SystemInfoHelper, then tries to read the software type and version
 * from configuration. Agent, role, parent session, instrument, web client and timeout are left for
 * the caller to set before the session is used.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class Session
    {
        [DataMember]
        public string DSALVersion { get; set; }

        [DataMember]
        public string ComputerNetworkName { get; set; }

        [DataMember]
        public string ComputerMACAddress { get; set; }

        [DataMember]
        public string ComputerIPAddress { get; set; }

        [DataMember]
        public string SoftwareType { get; set; }

        [DataMember]
        public string SoftwareVersion { get; set; }

        [DataMember]
        public string AssemblyName { get; set; }

        [DataMember]
        public string AssemblyVersion { get; set; }

        [DataMember]
        public string SubModuleName { get; set; }

        [DataMember]
        public long DSAgentID { get; set; }

        [DataMember]
        public string AgentUserName { get; set; }

        [DataMember]
        public string AgentRoleName { get; set; }

        /// <summary>
        /// Refers to the parent by its SessionHandle, not by a full Session object.
        /// </summary>
        [DataMember]
        public SessionHandle ParentSession { get; set; }

        [DataMember]
        public string ComputerProcessorID { get; set; }

        [DataMember]
        public Instrument Instrument { get; set; }

        [DataMember]
        public string AssemblyFilePath { get; set; }

        [DataMember]
        public WebClientInstance WebClientInstance { get; set; }

        /// <summary>
        /// Number of seconds to wait for the server to respond for
        /// any service call done during this session.
        /// Timeout is optional, and applies to the entire session object and all service methods.
        /// </summary>
        [DataMember]
        public int TimeoutSeconds { get; set; }

        /// <summary>
        /// The values are read on the machine that constructs the object, so a Session built there
        /// describes that host and assembly.
        /// </summary>
        public Session()
        {
            AssemblyName = SystemInfoHelper.GetAssemblyName();
            AssemblyFilePath = SystemInfoHelper.GetAssemblyFilePath();
            AssemblyVersion = SystemInfoHelper.GetAssemblyVersion();

            // These four calls, plus the version read below, run on every construction, including
            // the default construction the data contract serializer may invoke.
            ComputerIPAddress = SystemInfoHelper.GetIPAddress();
            ComputerMACAddress = SystemInfoHelper.GetMACAddress();
            ComputerProcessorID = SystemInfoHelper.GetProcessorID();
            ComputerNetworkName = SystemInfoHelper.GetSystemName();
            DSALVersion = SystemInfoHelper.GetDSALVersion();

            // The configuration read is wrapped so a missing or unreadable settings section
            // doesn't stop construction; in that case SoftwareType and SoftwareVersion stay null,
            // or keep the first value if only the second read fails.
            try
            {
                SoftwareType = DSSettingsConfigSection.Instance.SoftwareType;
                SoftwareVersion = DSSettingsConfigSection.Instance.SoftwareVersion;
            }
            catch { }
        }
    }
}
