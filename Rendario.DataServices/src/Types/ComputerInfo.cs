/*
 * Holds a computer's network identity, operating system, processor and memory figures for XML and
 * data-contract serialization, each written as an XML attribute. Equality compares all eight
 * properties by value, and GetHashCode mixes the same eight. IsNullOrEmpty treats an instance as
 * empty when it equals a new one, whose strings are null and whose counts are zero.
 * ShouldSerialize methods let XmlSerializer drop attributes that are unset.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    [Serializable]
	[XmlType("Computer")]
    [DataContract]
    public class ComputerInfo : IEquatable<ComputerInfo>
    {
        /// <summary>
        /// ClientInfo.Equals uses this operator, so its Computer is compared by value rather than
        /// by reference.
        /// </summary>
        public static bool operator ==(ComputerInfo x, ComputerInfo y)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)x == null) || ((object)y == null))
            {
                return false;
            }

            return x.Equals(y);
        }

        public static bool operator !=(ComputerInfo x, ComputerInfo y)
        {
            return !(x == y);
        }

        public bool Equals(ComputerInfo compareTo)
        {
            // compareTo == null goes through the overloaded operator, which settles the null case
            // with reference checks before any call to Equals, so this does not recurse.
            if (compareTo == null)
            {
                return false;
            }

            if (ReferenceEquals(this, compareTo))
            {
                return true;
            }

            // String == is ordinal and case-sensitive, so "PC1" and "pc1" are different values.
            return IPAddress == compareTo.IPAddress &&
                    MACAddress == compareTo.MACAddress &&
                    NetworkName == compareTo.NetworkName &&
                    OSVersion == compareTo.OSVersion &&
                    PhysicalMemoryMb == compareTo.PhysicalMemoryMb &&
                    OSArchitecture == compareTo.OSArchitecture &&
                    ProcessorID == compareTo.ProcessorID &&
                    Processors == compareTo.Processors;
        }

        public static bool IsNullOrEmpty(ComputerInfo computerInfo)
        {
            if (computerInfo == null)
                return true;

            // A property set to "" differs from the null in a new instance, so an instance with
            // only empty strings is not empty here even though its ShouldSerialize methods return
            // false.
            return computerInfo == new ComputerInfo();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match means a derived instance never equals a ComputerInfo.
            if (obj.GetType() != typeof(ComputerInfo))
                return false;

            return Equals((ComputerInfo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies the running value by 397 and XORs in the next field, and
                // null fields add 0. For example, with only Processors = 4 set, the value is 4
                // after the Processors step and 1588 after the memory step. Unchecked lets later
                // multiplications wrap instead of throwing.
                int hashCode = (NetworkName != null ? NetworkName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OSVersion != null ? OSVersion.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OSArchitecture != null ? OSArchitecture.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Processors;
                hashCode = (hashCode * 397) ^ PhysicalMemoryMb;
                hashCode = (hashCode * 397) ^ (IPAddress != null ? IPAddress.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ProcessorID != null ? ProcessorID.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MACAddress != null ? MACAddress.GetHashCode() : 0);

                return hashCode;
            }
        }

        # region Fields

        [DataMember]
        [XmlAttribute]
        public string NetworkName { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeNetworkName()
        {
            return !String.IsNullOrEmpty(NetworkName);
        }

        [DataMember]
        [XmlAttribute]
        public string OSVersion { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeOSVersion()
        {
            return !String.IsNullOrEmpty(OSVersion);
        }
        [DataMember]
        [XmlAttribute]
        public string OSArchitecture { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePlatform()
        {
            return !String.IsNullOrEmpty(OSArchitecture);
        }
        [DataMember]
        [XmlAttribute]
        public int Processors { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeProcessors()
        {
            // Zero or negative counts are treated as unset and omitted.
            return Processors > 0;
        }
        [DataMember]
        [XmlAttribute]
        public int PhysicalMemoryMb { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePhysicalMemoryMb()
        {
            return PhysicalMemoryMb > 0;
        }
        [DataMember]
        [XmlAttribute]
        public string IPAddress { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeIPAddress()
        {
            return !String.IsNullOrEmpty(IPAddress);
        }
        [DataMember]
        [XmlAttribute]
        public string ProcessorID { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeProcessorID()
        {
            return !String.IsNullOrEmpty(ProcessorID);
        }
        [DataMember]
        [XmlAttribute]
        public string MACAddress { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeMACAddress()
        {
            return !String.IsNullOrEmpty(MACAddress);
        }
        #endregion
    }
}
