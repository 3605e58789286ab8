/*
 * Keeps one lazily created Service and the latest SessionHandle in static members, in the same way
 * as DSInstance. Initialize replaces the service. Each BeginSession overload opens a session on
 * the current Instance and overwrites SessionHandle with it.
 */
using System;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    /// <summary>
    /// This is in place to provide backwards compatibility. It is obsolete, DSInstance should be used instead.
    /// </summary>
    [Obsolete]
    public static class StaticService
    {
        private static Service _svc;
        public static SessionHandle SessionHandle;

        public static Service Instance
        {
            get
            {
                // The service is built from the config settings only if Initialize was not called
                // first.
                if (_svc == null)
                {
                    _svc = new Service();
                }

                return _svc;
            }
        }

        public static void Initialize(string serverAddress, ServiceBindingType bindingType)
        {
            // Initialize does not touch SessionHandle, which may then still belong to the previous
            // service.
            _svc = new Service(serverAddress, bindingType);
        }

        public static void Initialize(string serverAddress)
        {
            Initialize(serverAddress, ServiceBindingType.Unknown);
        }

        public static void BeginSession()
        {
            // The null casts select the user-name and role-name overload, with both values absent.
            SessionHandle = Instance.SessionMethods.BeginSession((string)null, (string)null);
        }

        public static void BeginSession(string userName, string roleName)
        {
            SessionHandle = Instance.SessionMethods.BeginSession(userName, roleName);
        }

        public static void BeginSession(string userName, string roleName, SessionHandle parentSession)
        {
            SessionHandle = Instance.SessionMethods.BeginSession(userName, roleName, parentSession);
        }

        public static void BeginSession(string userName, string roleName, SessionHandle parentSession, Instrument instrument)
        {
            SessionHandle = Instance.SessionMethods.BeginSession(userName, roleName, parentSession, instrument);
        }

        public static void BeginSession(Instrument instrument)
        {
            SessionHandle = Instance.SessionMethods.BeginSession(instrument);
        }
    }
}
