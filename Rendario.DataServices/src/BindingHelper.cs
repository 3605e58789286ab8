using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    /// <summary>
    /// Provides a way to create Bindings for both tcp and Http connections
    /// </summary>
    internal static class BindingHelperFactory
    {
        /// <summary>
        /// Automatic and Unknown have no case here and throw. Service resolves Automatic to Tcp or
        /// Http before it calls this factory.
        /// </summary>
        internal static BindingHelper CreateBindingHelper(ServiceBindingType bindingType)
        {
            switch (bindingType)
            {
                case ServiceBindingType.NamedPipe:
                    return new NamedPipeBindingHelper();
                case ServiceBindingType.Tcp:
                    return new TcpBindingHelper();
                case ServiceBindingType.Http:
                    return new HttpBindingHelper();
                default:
                    throw new DSArgumentException(string.Format("Binding type {0} is not supported.", bindingType));
            }
        }

        internal static void SetDefaultTimeouts(Binding binding)
        {
            // The configured value is in minutes and is used only when it parses to a positive
            // integer; otherwise the binding keeps its own default send timeout. Example: "5"
            // gives 5 minutes.
            if (int.TryParse(DSSettingsConfigSection.Instance.SendTimeout, out int stInt) && stInt > 0)
            {
                binding.SendTimeout = new TimeSpan(0, stInt, 0);
            }
            // Fixed at 24 hours whatever the configuration says.
            binding.ReceiveTimeout = new TimeSpan(24, 0, 0);
            // Unlike the send timeout, this value is in seconds. Example: "30" gives 30 seconds.
            binding.OpenTimeout = new TimeSpan(0, 0, 0, getConnectionTimeoutSeconds());
        }

        /// <summary>
        /// Returns the configured connection timeout in seconds, or 120 when the setting does not
        /// parse or reading the settings throws. Any integer that parses, zero included, is
        /// returned as it is.
        /// </summary>
        private static int getConnectionTimeoutSeconds()
        {
            try
            {
                if (!int.TryParse(DSSettingsConfigSection.Instance.ConnectionTimeout, out int ct))
                {
                    ct = 120;   // default seconds
                }
                return ct;
            }
            catch
            {
                return 120; // default
            }
        }
    }

    /// <summary>
    /// Each type of WCF binding (in this DS application, Tpc and Http) hsa definitions that must
    /// elther be defined in a config file, or defined in code. To avoid running the same code multiple
    /// times, each type of Binding has a type derived from this class to provide the same type of services 
    /// regardless of how the type of binding defines them. The underlying Binding is then used to obtain a
    /// ServiceProxy object for a channel of communication to a remote Data Services provider.
    /// </summary>
    internal abstract class BindingHelper
    {
        /// <summary>
        /// Equal to int.MaxValue.
        /// </summary>
        protected const int MaxMessageSize = 2147483647;  // ~2G
        protected const int MaxPoolSize = 5242880;
        protected const int MaxContentLength = 2147483647;
        protected const int MaxConnections = 100;
        protected const int MaxBufferSize = 2147483647;

        internal abstract string GetServiceAddress(string serverAddress);
        internal abstract Binding CreateBinding();
    }

    /// <summary>
    /// Named Pipe bindings are not supported.
    /// </summary>
    internal class NamedPipeBindingHelper : BindingHelper
    {
        /// <summary>
        /// Both members throw, so the factory still returns this helper and the failure shows only
        /// on first use.
        /// </summary>
        internal override string GetServiceAddress(string serverAddress)
        {
            throw new PlatformNotSupportedException("Named Pipe is not supported");
        }

        internal override Binding CreateBinding()
        {
            throw new PlatformNotSupportedException("Named Pipe is not supported");
        }
    }

    /// <summary>
    /// Creates a NetTcpBinding instance defined by the default declarations in this code.
    /// </summary>
    internal class TcpBindingHelper : BindingHelper
    {
        internal override string GetServiceAddress(string serverAddress)
        {
            serverAddress = (serverAddress == "local") ? "localhost" : serverAddress;
            return @"net.tcp://" + serverAddress + ":59659/DataServices/Service/v1";
        }

        internal override Binding CreateBinding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxBufferPoolSize = MaxPoolSize;
            binding.MaxBufferSize = MaxBufferSize;
            binding.MaxReceivedMessageSize = MaxMessageSize;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            BindingHelperFactory.SetDefaultTimeouts(binding);

            return binding;
        }
    }

    /// <summary>
    /// Creates a BasicHttpBinding instance defined by the default declarations in this code.
    /// </summary>
    internal class HttpBindingHelper : BindingHelper
    {
        internal override string GetServiceAddress(string serverAddress)
        {
            serverAddress = (serverAddress == "local") ? "localhost" : serverAddress;
            // No port is given, so the default port for the scheme is used.
            return @"http://" + serverAddress + @"/DataServices/Service/v1/Service.svc/basic";
        }

        internal override Binding CreateBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            // In streamed mode MaxBufferSize limits only the buffered headers, while
            // MaxReceivedMessageSize limits the whole message.
            binding.TransferMode = TransferMode.Streamed;
            binding.MaxBufferPoolSize = MaxPoolSize;
            binding.MaxReceivedMessageSize = MaxMessageSize;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            // Requests to local addresses skip any configured proxy server.
            binding.BypassProxyOnLocal = true;
            binding.MaxBufferSize = int.MaxValue;
            BindingHelperFactory.SetDefaultTimeouts(binding);

            return binding;
        }
    }
}
