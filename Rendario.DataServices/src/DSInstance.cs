using System;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    /// <summary>
    /// Process-wide default service and current session. Both are plain statics, shared across
    /// threads.
    /// </summary>
    public static class DSInstance
    {
        private static Service _svc;
        private static ServiceBindingType _configuredBindingType;

        /// <summary>
        /// Gets the service. This is lazy loaded, therefore it will be automatically initialized with the settings found in the
        /// .config file. You can manually initialize the service using one of the Initialize methods.
        /// </summary>
         public static Service Service
        {
            get
            {
                return _svc ?? (_svc = new Service());
            }
        }

        public static ServiceBindingType ConfiguredBindingType
        {
            get
            {
                // Unknown doubles as "not yet read", so a config protocol that maps to Unknown is
                // re-read on every access.
                if (_configuredBindingType == ServiceBindingType.Unknown)
                {
                    // The lookup uses a lowercased protocol; a missing Protocol attribute throws
                    // here.
                    _configuredBindingType = Service.GetBindingTypeFromString(DSSettingsConfigSection.Instance.Protocol.ToLower());
                }
                return _configuredBindingType;
            }
        }

        /// <summary>
        /// houses the session handle for the most active session on this thread
        /// </summary>
        public static SessionHandle SessionHandle { get; set; }

        /// <summary>
        /// Initializes a service. Note that this overrides the settings from the .config file.
        /// You can use multiple instances of Service within your application. DSInstance basically
        /// serves as a singleton. 
        /// </summary>
        public static void Initialize(string serverAddress, ServiceBindingType bindingType)
        {
            // Not reflected in ConfiguredBindingType, which always comes from the config file.
            _svc = new Service(serverAddress, bindingType);
        }

        /// <summary>
        /// Initializes a service. Note that this overrides the settings from the .config file.
        /// You can use multiple instances of Service within your application. DSInstance basically
        /// serves as a singleton. 
        /// </summary>
        public static void Initialize(string serverAddress)
        {
            Initialize(serverAddress, ServiceBindingType.Unknown);
        }

        /// <summary>
        /// begins a session on this service instance based on the desktop app context of the executing assembly
        /// </summary>
        public static void BeginSession()
        {
            // Each overload replaces SessionHandle; the previous handle is not ended here.
            SessionHandle = Service.SessionMethods.BeginSession();
        }

        public static void BeginSession(string agentUserName, string agentRoleName)
        {
            SessionHandle = Service.SessionMethods.BeginSession(agentUserName, agentRoleName);
        }

        public static void BeginSession(string agentUserName, string agentRoleName, SessionHandle parentSession)
        {
            SessionHandle = Service.SessionMethods.BeginSession(agentUserName, agentRoleName, parentSession);
        }

        public static void BeginSession(string agentUserName, string agentRoleName, SessionHandle parentSession, Instrument instrument)
        {
            SessionHandle = Service.SessionMethods.BeginSession(agentUserName, agentRoleName, parentSession, instrument);
        }
        public static void BeginSession(string agentUserName, string agentRoleName, SessionHandle parentSession, Instrument instrument, string subModuleName)
        {
            SessionHandle = Service.SessionMethods.BeginSession(agentUserName, agentRoleName, parentSession, instrument, subModuleName);
        }

        public static void BeginSession(Instrument instrument)
        {
            SessionHandle = Service.SessionMethods.BeginSession(instrument);
        }
        public static void BeginSession(Session session)
        {
            SessionHandle = Service.SessionMethods.BeginSession(session);
        }
    }
}
