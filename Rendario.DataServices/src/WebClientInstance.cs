/*
 * Serializable record of a web client's browser name and version, IP address and host name.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices
{
    [DataContract]
    public class WebClientInstance
    {
        [DataMember]
        public string BrowserName { get; set; }
        [DataMember]
        public string BrowserVersion { get; set; }
        [DataMember]
        public string IPAddress { get; set; }
        [DataMember]
        public string HostName { get; set; }
    }
}
