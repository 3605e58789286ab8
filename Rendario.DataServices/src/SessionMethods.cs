using Rendario.DataServices.Types;
using System.Configuration;

namespace Rendario.DataServices
{
    /// <summary>
    /// Encapsulates calls to session methods. BeginSession and related helper methods are primary methods for creating a session to identify the program with the service.
    /// </summary>
    public class SessionMethods
    {
        private readonly Service service;

        internal SessionMethods(Service svc)
        {
            service = svc;
        }

        /// <summary>
        /// Sends a Begin Session message that the service uses to get your application identified.
        /// </summary>
        public SessionHandle BeginSession()
        {
            // All overloads funnel into the five-argument form, so the assembly and machine
            // identity are always collected.
            return BeginSession((string)null, (string)null, (SessionHandle)null, (Instrument)null, (string)null);
        }

        /// <summary>
        /// Sends a Begin Session message that the service uses to get your application identified.
        /// </summary>
        public SessionHandle BeginSession(string agentUserName, string agentRoleName)
        {
            return BeginSession(agentUserName, agentRoleName, (SessionHandle)null, (Instrument)null, (string)null);
        }

        /// <summary>
        /// Sends a Begin Session message that the service uses to get your application identified.
        /// </summary>
        public SessionHandle BeginSession(string agentUserName, string agentRoleName, SessionHandle parentSession)
        {
            return BeginSession(agentUserName, agentRoleName, parentSession, (Instrument)null, (string)null);
        }

        /// <summary>
        /// Sends a Begin Session message that the service uses to get your application identified.
        /// </summary>
        public SessionHandle BeginSession(Instrument instrument)
        {
            return BeginSession((string)null, (string)null, (SessionHandle)null, instrument, (string)null);
        }

        /// <summary>
        /// Sends a Begin Session message that the service uses to get your application identified.
        /// </summary>
        public SessionHandle BeginSession(string agentUserName, string agentRoleName, SessionHandle parentSession, Instrument instrument)
        {
            return BeginSession(agentUserName, agentRoleName, parentSession, instrument, (string)null);
        }

        /// <summary>
        /// Sends a Begin Session message that the service uses to get your application identified.
        /// </summary>
        public SessionHandle BeginSession(string agentUserName, string agentRoleName, SessionHandle parentSession, Instrument instrument, string subModuleName)
        {
            try
            {
                // The identity fields come from the local process and computer. Any failure in
                // these helpers, other than a configuration error, propagates to the caller
                // unchanged.
                var session = new Session()
                {
                    AgentRoleName = agentRoleName,
                    AgentUserName = agentUserName,
                    ParentSession = parentSession,
                    Instrument = instrument,
                    SubModuleName = subModuleName,
                    AssemblyName = SystemInfoHelper.GetAssemblyName(),
                    AssemblyFilePath = SystemInfoHelper.GetAssemblyFilePath(),
                    AssemblyVersion = SystemInfoHelper.GetAssemblyVersion(),
                    ComputerIPAddress = SystemInfoHelper.GetIPAddress(),
                    ComputerMACAddress = SystemInfoHelper.GetMACAddress(),
                    ComputerProcessorID = SystemInfoHelper.GetProcessorID(),
                    ComputerNetworkName = SystemInfoHelper.GetSystemName()
                };
                // A configuration read failure here is swallowed on purpose, so the session begins
                // with blank software type and version instead of failing.
                try
                {
                    session.SoftwareType = DSSettingsConfigSection.Instance.SoftwareType;
                    session.SoftwareVersion = DSSettingsConfigSection.Instance.SoftwareVersion;
                }
                catch
                {
                } // skip s/w type and version if configuration error; will send blank
                // The returned handle replaces service.SessionHandle, which later calls such as
                // SaveEvents then send.
                service.SessionHandle =
                    (SessionHandle)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.BeginSession(session, service.GetMethodArgsWithEntryAssembly()), service);
                return service.SessionHandle;
            }
            catch (ConfigurationErrorsException e)
            {
                throw new DSDataReadException("Error reading config file.", e);
            }
        }

        /// <summary>
        /// Initiates a new session connection to the Data Service
        /// </summary>
        public SessionHandle BeginSession(Session session)
        {
            // The caller-built session is sent unchanged; no machine or assembly identity is
            // added. It still overwrites service.SessionHandle.
            service.SessionHandle = (SessionHandle)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.BeginSession(session, service.GetMethodArgsWithEntryAssembly()), service);
            return service.SessionHandle;
        }

    }
}
