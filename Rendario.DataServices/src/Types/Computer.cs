/*
 * Describes a networked computer as a data-contract element and sends saves and lookups to a
 * service's system methods. Save goes through the element's own Service, while both Get overloads
 * go through the shared DSInstance.Service.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class Computer : Element, ISaveable
    {
        internal override ElementType ElementType => ElementType.Computer;

        public Computer()
        { }

        public Computer(string networkName)
        {
            NetworkName = networkName;
        }

        [DataMember]
        public string NetworkName { get; set; }


        [DataMember]
        public string MACAddress { get; set; }

        [DataMember]
        public string ProcessorID { get; set; }

        public void Save()
        {
            Service.SystemMethods.SaveComputer(this);
        }

        /// <summary>
        /// This is an instance method, but it reads none of this object's fields, so the result
        /// depends only on computerID and DSInstance.Service.
        /// </summary>
        public Computer Get(DSID computerID)
        {
            return DSInstance.Service.SystemMethods.GetComputer(computerID);
        }

        public static Computer Get(string networkName)
        {
            return DSInstance.Service.SystemMethods.GetComputer(networkName);
        }
    }
}
