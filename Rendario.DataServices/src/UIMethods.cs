using System.Collections.Generic;
using System.ServiceModel;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    public class UIMethods
    {
        private readonly Service service;
        private string _webServerName;
        private string _webSiteBaseAddress;
        private readonly Dictionary<WebPageName, string> _webPageAddress = new Dictionary<WebPageName, string>();

        public UIMethods(Service svc)
        {
            service = svc;
        }

        public string GetWebServerName()
        {
            // The server name is fetched once and kept for the life of this instance. A null
            // result is not cached, so the next call asks the server again.
            return _webServerName ?? (_webServerName = (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetWebServerName_v2(service.GetMethodArgsWithEntryAssembly()), service));
        }

        public string GetWebSiteBaseAddress()
        {
            return _webSiteBaseAddress ?? (_webSiteBaseAddress = "http://" + GetWebServerName() + "/" + (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetWebSiteBaseAddress(), service));
        }

        public string GetWebPageAddress(WebPageName pageName)
        {
            // Each relative page address is fetched once per page name and kept in the dictionary.
            // The dictionary has no lock, so concurrent first calls for the same page can make Add
            // throw on a duplicate key.
            if (!_webPageAddress.ContainsKey(pageName))
            {
                string addr =  (string)ServiceHelper.ExecServiceMethodWithReturnVal(
                    () => service.ServiceProxy.GetWebPageRelativeAddress_v2((int)pageName, service.GetMethodArgsWithEntryAssembly()), service);
                _webPageAddress.Add(pageName, addr);
            }

            // The base address is prefixed on every call, so the cached part holds only the
            // relative address.
            return GetWebSiteBaseAddress() + _webPageAddress[pageName];
        }

        /// <summary>
        /// Invokes remote service call to GetSettings with entry assembly name, if available. Settings with scope=RENDARIOViewer, the default coded value, are returned.
        /// </summary>
        public SettingCollection GetWebSettings()
        {
            return GetWebSettings((GetSettingsMethodArgs)null);
        }

        /// <summary>
        /// Invokes remote service call to GetSettings with entry assembly name, if available. Settings with scope=RENDARIOViewer, the default coded value, are returned.
        /// </summary>
        public SettingCollection GetWebSettings(DSID agentID)
        {
            return GetWebSettings(new GetSettingsMethodArgs() { AgentID = agentID, EntryAssemblyName = service.EntryAssemblyName });
        }

        /// <summary>
        /// Invokes remote service call to GetSettings with entry assembly name, if available. Settings with scope=RENDARIOViewer, the default coded value, are returned.
        /// </summary>
        public SettingCollection GetWebSettings(GetSettingsMethodArgs getSettingsMethodArgs)
        {
            // A null argument is replaced so that the entry assembly name can still be filled in
            // below.
            if (getSettingsMethodArgs == null)
            {
                getSettingsMethodArgs = new GetSettingsMethodArgs();
            }
            // An entry assembly name the caller supplied is kept. Only a missing or blank name is
            // replaced with the service's own.
            if (string.IsNullOrWhiteSpace(getSettingsMethodArgs?.EntryAssemblyName))
            {
                getSettingsMethodArgs.EntryAssemblyName = service.EntryAssemblyName;
            }
            // The scope is fixed to RENDARIOViewer whatever the arguments hold. The server result
            // is cast to List<Setting> before it is wrapped.
            return SettingCollection.FromList((List<Setting>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetSettings(SettingScope.RENDARIOViewer, null, getSettingsMethodArgs), service));
        }

        /// <summary>
        /// Gets Settings for scope=Metadata.
        /// </summary>
        public SettingCollection GetMetadataDisplaySettings()
        {
            var args = new GetSettingsMethodArgs() { EntryAssemblyName = service.EntryAssemblyName };
            // Unlike GetWebSettings, this sends no agent ID; only the entry assembly name is
            // passed.
            return SettingCollection.FromList((List<Setting>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetSettings(SettingScope.Metadata, null, args), service));
        }

        /// <summary>
        /// Get settings for scope=DSService.
        /// </summary>
        public SettingCollection GetDSServiceSettings()
        {
            var args = new GetSettingsMethodArgs() { EntryAssemblyName = service.EntryAssemblyName };
            return SettingCollection.FromList((List<Setting>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetSettings(SettingScope.DSService, null, args), service));
        }
    }
}
