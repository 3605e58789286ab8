using Rendario.DataServices.Client.Services;
using Rendario.DataServices.Types;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;

namespace Rendario.DataServices
{
    /// <summary>
    /// Represents a connection to a particular host (server address) and service (Binding Type) that provides methods
    /// to call on the service. Each MethodGroup implements methods to perform certain tasks
    /// </summary>
    public class Service
    {
        /// <summary>
        /// PublicationOnly lets concurrent first reads each run the lookup, and the first result to
        /// finish is kept. The field is static, so every Service reports the same name.
        /// </summary>
        private static readonly Lazy<string> _entryAssemblyName = new Lazy<string>(ServiceHelper.GetEntryAssemblyName, LazyThreadSafetyMode.PublicationOnly);
        public string EntryAssemblyName => _entryAssemblyName.Value;

        /// <summary>
        /// args is passed by ref so a null argument can be replaced. A name the caller already set
        /// is kept.
        /// </summary>
        public void GetEntryAssembly(ref MethodArgs args)
        {
            if (args is null)
            {
                args = new MethodArgs();
            }

            if (string.IsNullOrWhiteSpace(args.EntryAssemblyName))
            {
                args.EntryAssemblyName = this.EntryAssemblyName;
            }
        }

        public MethodArgs GetMethodArgsWithEntryAssembly()
        {
            return new MethodArgs { EntryAssemblyName = EntryAssemblyName };
        }

        private string _configuredServerAddress;
        private ServiceBindingType _configuredBindingType;
        private string _serverAddress;
        private ServiceBindingType _bindingType;
        private bool? _isConnectable;
        private Version _serviceVersion;
        /// <summary>
        /// Static, so the probed protocol list is shared by all instances.
        /// </summary>
        private static string _protocols;

        internal string Protocols
        {
            get
            {
                // An empty result, meaning no protocol answered, is not cached, so the probe runs
                // again on the next read.
                return _protocols = string.IsNullOrEmpty(_protocols) ? this.getAvailableProtocols() : _protocols;
            }
        }
        /// <summary>
        /// Evaluates this Service to determine if a connection can be established. Note that this method attempts
        /// to connect to the remote service, so it has a cost. The resuls are captured after the first evaluation
        /// and are returned from the cache for every subsequent call, until ReInit is called, which will then 
        /// evaluate the service against the settings from the configuration, chnaging the Service in the process.
        /// </summary>
        public bool IsConnectable
        {
            get
            {
                if (this._isConnectable.HasValue)
                {
                    return this._isConnectable.Value;
                }

                // Both calls reach the server. Any exception from either counts as not
                // connectable, and that result is cached until _isConnectable is cleared.
                try
                {
                    this.TestMethods.TestConnection(false);
                    this.TestMethods.TestDBConnection();

                    this._isConnectable = true;
                }
                catch (Exception)
                {
                    this._isConnectable = false;
                }

                return this._isConnectable.Value;
            }
            internal set
            {
                this._isConnectable = value;
            }
        }

        public Version ServiceVersion
        {
            get
            {
                // The first read makes a remote call. The result is then cached for the life of
                // the instance unless it is set again.
                return _serviceVersion ?? (_serviceVersion = this.SystemMethods.GetServiceVersion());
            }
            internal set
            {
                _serviceVersion = value;
            }
        }

        /// <summary>
        /// The value of the Protocol as configured in the Config file.
        /// </summary>
        public ServiceBindingType ConfiguredBindingType
        {
            get
            {
                return this._configuredBindingType;
            }
        }

        /// <summary>
        /// The active protocol for the Service. This value is a reflection of the bindings between the client applicaiton and the Data Services
        /// Server. If the Binding type was explicitly set when creating the Service this value will refect that. Otherwise, it will be the value
        /// configured in the Config file.
        /// </summary>
        public ServiceBindingType ActiveBindingType => this._bindingType;

        internal IService ServiceProxy { get; private set; }

        // session handle must be valid
        internal SessionHandle SessionHandle { get; set; }
        internal bool IsLocal { get; set; }
        internal string ServiceAddress { get; private set; }
        internal string UsedProtocol => this._bindingType.ToString();

        #region ServiceMethodProperties

        public ActivityMethods ActivityMethods { get; set; }
        [Obsolete("All methods have been moved into SecurityMethods.")]
        public SecurityMethods AgentMethods { get; set; }
        public SessionMethods SessionMethods { get; set; }       
        public ElementMethods ElementMethods { get; set; }
        public FileMethods FileMethods { get; set; }
        public ItemMethods ItemMethods { get; set; }
        public QueryMethods QueryMethods { get; set; }
        public ResultMethods ResultMethods { get; set; }
        public SecurityMethods SecurityMethods { get; set; }
        public SystemMethods SystemMethods { get; set; }
        public LoggingMethods LoggingMethods { get; set; }
        public DataExportMethods DataExportMethods { get; set; }
        public TestMethods TestMethods { get; set; }
        public AdminMethods AdminMethods { get; set; }
        public MetadataMethods MetadataMethods { get; set; }
        public UIMethods UIMethods { get; set; }
        public DSEnvironmentMethods DSEnvironmentMethods { get; set; }
        public AlarmMethods AlarmMethods { get; set; }
        public StructureTypeMethods StructureTypeMethods { get; set; }
        public ImportDsPackageMethods ImportDsPackageMethods { get; set; }
        public InstrumentDiagnosticMethods InstrumentDiagnosticMethods { get; set; }

        #endregion ServiceMethodProperties

        /// <summary>
        /// Initializes a new instance of the DSService class with server address and binding type. Property
        /// IsLocal is also set during the initialization.
        /// </summary>
        /// <param name="serverAddress"></param>
        /// <param name="bindingType"></param>
        public Service(string serverAddress, ServiceBindingType bindingType)
        {
            this.init(serverAddress, bindingType);

            this.setServiceMethodProperties();
        }

        private void setServiceMethodProperties()
        {
            this.ActivityMethods = new ActivityMethods(this);
            this.AdminMethods = new AdminMethods(this);
            this.AgentMethods = new SecurityMethods(this);
            this.DSEnvironmentMethods = new DSEnvironmentMethods(this);
            this.ElementMethods = new ElementMethods(this);
            this.FileMethods = new FileMethods(this);
            this.ItemMethods = new ItemMethods(this);
            this.LoggingMethods = new LoggingMethods(this);
            this.MetadataMethods = new MetadataMethods(this);
            this.QueryMethods = new QueryMethods(this);
            this.ResultMethods = new ResultMethods(this);
            this.SecurityMethods = new SecurityMethods(this);
            this.SessionMethods = new SessionMethods(this);
            this.SystemMethods = new SystemMethods(this);
            this.TestMethods = new TestMethods(this);
            this.UIMethods = new UIMethods(this);
            this.AlarmMethods = new AlarmMethods(this);
            this.DataExportMethods = new DataExportMethods(this);
            this.ImportDsPackageMethods = new ImportDsPackageMethods(this);
            this.StructureTypeMethods = new StructureTypeMethods(this);
            this.InstrumentDiagnosticMethods = new InstrumentDiagnosticMethods(this);
        }

        /// <summary>
        /// Initializes a new instance of the DSService class that will connect to the local
        /// Services instances. Initialization will depend on the configuration file specified
        /// in the App.config of the client application. If the configuration file specifies a binding
        /// of "Automatic", the endpoints will be evaluated in the following order:
        /// 
        /// Tcp, Http
        /// </summary>
        public Service() : this(null, default(ServiceBindingType))
        {
        }

        /// <summary>
        /// Initializes a new instance of the DSService class with the configured protocol or
        /// with the use of an Automatic protocol resolution if the Protocol is set to Automatic in the
        /// sonfiguratino file.
        /// If the protocol selected is Automatic and the server address is local, a private IP address or
        /// a machine name, Tcp is tried first. If that connection fails, or the server address is a qualified
        /// name, the protocol will be set to Http.
        /// </summary>
        public Service(string serverAddress) : this(serverAddress, ServiceBindingType.Unknown)
        {
        }

        private void init(string serverAddress, ServiceBindingType bindingType)
        {            
            // Cleared so the first IsConnectable read after init probes the newly built proxy.
            this._isConnectable = null;
            // Rereads the config file on every init, so later calls pick up edits to it.
            this.setConfiguredAddressAndBinding();

            // A null or empty address falls back to the configured one, which is lowercased. An
            // explicit address keeps its case.
            this._serverAddress = string.IsNullOrEmpty(serverAddress) ? this._configuredServerAddress : serverAddress;

            // Unknown means "use configuration". If the configuration also gives Unknown (Protocol
            // missing or not recognized), init throws.
            this._bindingType = bindingType == ServiceBindingType.Unknown ? this._configuredBindingType : bindingType;
            if (this._bindingType == ServiceBindingType.Unknown)
            {
                throw new DSException("Binding type either must be set during initialization or must be set to TCP, or Http in the DSAL configuration.");
            }

            this.setServiceIsLocal(this._serverAddress);

            // Automatic probes and then picks Tcp or Http. Any other type goes straight to the
            // factory, which throws for types it does not support.
            if (this._bindingType == ServiceBindingType.Automatic)
            {
                this.connectWithAutomaticBinding();
            }
            else
            {
                var bindingHelper = BindingHelperFactory.CreateBindingHelper(this._bindingType);

                Binding binding = bindingHelper.CreateBinding();
                this.ServiceAddress = bindingHelper.GetServiceAddress(this._serverAddress);
                this.ServiceProxy = this.createServiceProxyFromAddressAndBinding(this.ServiceAddress, binding);
            }

            // The value is in minutes and is used only when positive. WCF channels from
            // ChannelFactory implement IContextChannel, so the cast holds.
            if (int.TryParse(DSSettingsConfigSection.Instance.OperationTimeout, out int otInt) && otInt > 0)
            {
                ((IContextChannel)this.ServiceProxy).OperationTimeout = new TimeSpan(0, otInt, 0);
            } 
        }

        /// <summary>
        /// Rebuilds from configuration when the service was never evaluated or the configuration
        /// says Automatic, then probes. If the probe fails and the configuration is not Automatic,
        /// it falls back to automatic selection. The cache is cleared at the end so the next read
        /// probes again.
        /// </summary>
        internal void ReInit()
        {
            // basically default action ... does not have an explicit binding in constructor
            if (this._isConnectable == null || this._configuredBindingType == ServiceBindingType.Automatic)
            {
                // Uses _configuredBindingType as it was held before this init rereads the file.
                this.init(this._serverAddress, this._configuredBindingType);
            }

            // use the current binding for this service instance
            this._isConnectable = null;
            if (!this.IsConnectable && this._configuredBindingType != ServiceBindingType.Automatic)
            {
                // no configured binding and not yet connetable ... so lets see if we can connect with another protocol
                this._bindingType = ServiceBindingType.Automatic;
                this.init(this._serverAddress, this._bindingType);

                this._isConnectable = null;
            }
        }

        private void setConfiguredAddressAndBinding()
        {
            try
            {
                DSSettingsConfigSection.ReReadConfigFile();

                // Lowercased so later comparisons such as the one against "localhost" match
                // whatever casing the config uses.
                this._configuredServerAddress = DSSettingsConfigSection.Instance.ServerAddress.ToLower();
                var bindingType = DSSettingsConfigSection.Instance.Protocol.ToLower();
                this._configuredBindingType = GetBindingTypeFromString(bindingType);

            }
            catch (Exception e)
            {
                // Rethrows the inner exception in place of its wrapper.
                if (e.InnerException != null)
                {
                    throw e.InnerException;
                }
                throw;
            }
        }

        internal static ServiceBindingType GetBindingTypeFromString(string bindingType)
        {
            ServiceBindingType ret = ServiceBindingType.Unknown;
            // Case-insensitive. Unrecognized text, including an empty string, maps to Unknown, and
            // a null argument throws.
            switch (bindingType.ToLower())
            {
                case "namedpipe":
                case "namedpipes":
                    ret = ServiceBindingType.NamedPipe;
                    break;
                case "tcp":
                    ret = ServiceBindingType.Tcp;
                    break;
                case "http":
                    ret = ServiceBindingType.Http;
                    break;
                case "automatic":
                    ret = ServiceBindingType.Automatic;
                    break;
            }

            return ret;
        }

        private void connectWithAutomaticBinding()
        {
            bool success = false;
            if (!success)
            {
                // "local" and "." are not matched here, but neither contains a dot, so both still
                // select Tcp below.
                bool isLocal = this._serverAddress == "localhost";

                bool isTcpConnection = isLocal || 
                        this._serverAddress.StartsWith("192.") ||
                        this._serverAddress.StartsWith("10.") ||
                        this._serverAddress.Split('\\').Length == 2 ||  // a machine configured with a name is not resolvable as isTcpConnection
                        !this._serverAddress.Contains(".");           // all ip addresses have a '.'

                // but we want to connect via the tcp address if configured
                isTcpConnection = isTcpConnection || this._configuredBindingType == ServiceBindingType.Tcp;

                if (isTcpConnection)
                {
                    this._bindingType = ServiceBindingType.Tcp;
                    this._isConnectable = null;

                    BindingHelper bindingHelper = BindingHelperFactory.CreateBindingHelper(this._bindingType);

                    Binding binding = bindingHelper.CreateBinding();
                    this.ServiceAddress = bindingHelper.GetServiceAddress(this._serverAddress);
                    this.ServiceProxy = this.createServiceProxyFromAddressAndBinding(this.ServiceAddress, binding);
                    // Reads IsConnectable, which probes over Tcp and caches the outcome.
                    success = this.IsConnectable;
                }
            }
            // The Http fallback is not probed here. _isConnectable stays null, so the first
            // IsConnectable read tests it.
            if (!success)
            {
                this._bindingType = ServiceBindingType.Http;
                this._isConnectable = null;
                BindingHelper bindingHelper = BindingHelperFactory.CreateBindingHelper(this._bindingType);

                Binding binding = bindingHelper.CreateBinding();
                this.ServiceAddress = bindingHelper.GetServiceAddress(this._serverAddress);
                this.ServiceProxy = this.createServiceProxyFromAddressAndBinding(this.ServiceAddress, binding);
            }
        }

        private void setServiceIsLocal(string serverAddress)
        {
            // A null address throws here.
            serverAddress = serverAddress.ToLower();
            if (serverAddress == "." || serverAddress == "local" || serverAddress == "127.0.0.1" || serverAddress == "localhost" || serverAddress == SystemInfoHelper.GetSystemName())
            {
                this.IsLocal = true;
            }
            else
            {
                this.IsLocal = SystemInfoHelper.IsLocalIPAddress(serverAddress);
            }
        }

        /// <summary>
        /// Keyed by service address alone. The scheme in the address keeps the Tcp and Http entries
        /// apart, and the static dictionary lets every instance using the same address share one
        /// factory.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ChannelFactory<IService>> ChannelFactories = new ConcurrentDictionary<string, ChannelFactory<IService>>();
        private static readonly object channelFactoryLock = new object();
        private static ChannelFactory<IService> createChannelFactory(Binding binding, string serviceAddress)
        {
            EndpointAddress ea = new EndpointAddress(serviceAddress);
            ChannelFactory<IService> channelFactory = new ChannelFactory<IService>(binding, ea);
            // A faulted factory is aborted so it ends up Closed, and the next proxy request builds
            // a new one.
            channelFactory.Faulted += (object sender, EventArgs args) =>
            {
                channelFactory.Abort();
            };
            // Must run before the first CreateChannel, because changes to the endpoint description
            // have no effect once the factory opens.
            setObjectGraphToMaxItems(channelFactory.Endpoint);
            return channelFactory;
        }

        private IService createServiceProxyFromAddressAndBinding(string serviceAddress, Binding binding)
        {
            // The lock stops the state check and the replacement from racing across instances.
            lock (channelFactoryLock)
            {
                // The factory is built with the binding passed on first creation. Later calls for
                // the same address reuse that factory and ignore their own binding.
                var channelFactory = ChannelFactories.GetOrAdd(serviceAddress, (sa) => createChannelFactory(binding, serviceAddress));
                // A faulted or closed factory cannot create channels, so a fresh one is built for
                // this call.
                switch (channelFactory.State)
                {
                    case CommunicationState.Faulted:
                    case CommunicationState.Closing:
                    case CommunicationState.Closed:
                        channelFactory.Abort();
                        channelFactory = createChannelFactory(binding, serviceAddress);
                        break;
                }
                IService serviceProxy = channelFactory.CreateChannel();
                ((ICommunicationObject)serviceProxy).Faulted += (object s, EventArgs e) =>
                {
                    this.IsConnectable = false;
                };
                return serviceProxy;
            }
        }

        private static void setObjectGraphToMaxItems(ServiceEndpoint endpoint)
        {
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior serializer =
                    operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (serializer != null)
                {
                    // Lifts the object count limit on every operation that uses
                    // DataContractSerializer.
                    serializer.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Reads ServerAddress straight from configuration, not the address this instance was built
        /// with.
        /// </summary>
        private string getAvailableProtocols()
        {
            // serverAddress is the configured setting for a remote Data Services privider
            // it can also contain "local", or "." to indicate a valid local connection
            var ipAddress = this.getIpFromAddress(DSSettingsConfigSection.Instance.ServerAddress);
            StringBuilder sb = new StringBuilder();

            // The call order fixes the output order. Example: if only Tcp and Http answer, the
            // result is "tcp,http".
            checkAndAppendAvailableProtocol(ipAddress, sb, ServiceBindingType.NamedPipe, "namedpipes");
            checkAndAppendAvailableProtocol(ipAddress, sb, ServiceBindingType.Tcp, "tcp");
            checkAndAppendAvailableProtocol(ipAddress, sb, ServiceBindingType.Http, "http");

            return sb.ToString();
        }

        private static void checkAndAppendAvailableProtocol(IPAddress ipAddress, StringBuilder protocolList, 
            ServiceBindingType protocolToCheck, string protocolNameToAppend)
        {
            if (connectionSucceeds(ipAddress, protocolToCheck))
            {
                if (protocolList.Length > 0)
                {
                    protocolList.Append(",");
                }

                protocolList.Append(protocolNameToAppend);
            }
        }

        private static bool connectionSucceeds(IPAddress address, ServiceBindingType type)
        {
            // NamedPipe counts as available for a local address without any probe.
            if (type == ServiceBindingType.NamedPipe)
            {
                if (SystemInfoHelper.IsLocalIPAddress(address.ToString()))
                {
                    return true;
                }
            }

            // Each probe builds a separate Service with the explicit binding type.
            var dss = new Service(address.ToString(), type);
            try
            {
                dss.TestMethods.TestConnection(true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private IPAddress getIpFromAddress(string serveraddress)
        {
            // Side effect: this instance's IsLocal is overwritten with the locality of this
            // address.
            this.setServiceIsLocal(serveraddress);
            if (this.IsLocal)
            {
                // A local address is replaced by this machine's IP so DNS is given a real host.
                serveraddress = SystemInfoHelper.GetIPAddress();
            }

            // Only the first address returned is used, and an empty result throws.
            return Dns.GetHostAddresses(serveraddress)[0];
        }
    }
}
