/*
 * Describes a client for XML and data-contract serialization: a ComputerInfo, a
 * ServerConnectionInfo, several version strings and a DSAL version. Equality and hashing use only
 * Computer, ServerConnection and DSALVersion. ShouldSerialize methods, which XmlSerializer
 * consults, let it leave out members that are still unset.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
	[Serializable]
	[XmlType("Client")]
	[DataContract]
	public class ClientInfo : IEquatable<ClientInfo>
	{
		/// <summary>
		/// Nested objects start as fresh defaults and DSALVersion starts as 0.0, so a new instance
		/// is the "empty" reference that IsNullOrEmpty and ShouldSerializeComputer compare against.
		/// </summary>
		public ClientInfo()
		{
			Computer = new ComputerInfo();
			ServerConnection = new ServerConnectionInfo();
			DSALVersion = new Version();
		}

		public static bool operator ==(ClientInfo x, ClientInfo y)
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

		public static bool operator !=(ClientInfo x, ClientInfo y)
		{
			return !(x == y);
		}

		public bool Equals(ClientInfo compareTo)
		{
			if (compareTo == null)
			{
				return false;
			}

			if (ReferenceEquals(this, compareTo))
			{
				return true;
			}

			// SoftwareType, Version, ApplicationVersion and ApplicationFilePath take no part, so
			// two clients that differ only in those strings compare equal.
			return Computer == compareTo.Computer &&
						 ServerConnection == compareTo.ServerConnection &&
						 DSALVersion == compareTo.DSALVersion;
		}

		public static bool IsNullOrEmpty(ClientInfo clientInfo)
		{
			if (clientInfo == null)
				return true;

			// This is true only when Computer, ServerConnection and DSALVersion all match the
			// defaults the constructor sets.
			return clientInfo == new ClientInfo();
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

			// An exact type match means an instance of a derived class never compares equal to a
			// ClientInfo.
			if (obj.GetType() != typeof(ClientInfo))
				return false;

			return Equals((ClientInfo)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = (DSALVersion != null ? DSALVersion.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (ServerConnection != null ? ServerConnection.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Computer != null ? Computer.GetHashCode() : 0);

				return hashCode;
			}
		}

		# region Fields

		[DataMember]
		[XmlAttribute]
		public string SoftwareType { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeSoftwareType()
		{
			return !String.IsNullOrEmpty(SoftwareType);
		}

		[DataMember]
		[XmlAttribute]
		public string Version { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeVersion()
		{
			return !String.IsNullOrEmpty(Version);
		}
     
		[DataMember]
		[XmlAttribute]
		public string ApplicationVersion { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeApplicationVersion()
		{
			return !String.IsNullOrEmpty(ApplicationVersion);
		}
		[DataMember]
		[XmlAttribute]
		public string ApplicationFilePath { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeApplicationFilePath()
		{
			return !String.IsNullOrEmpty(ApplicationFilePath);
		}


		/// <summary>
		/// XmlIgnore hides the Version object from XmlSerializer, which writes
		/// DSALVersionSerializable in its place; data contracts still carry this property.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public Version DSALVersion { get; set; }

		[XmlAttribute("DSALVersion")]
		public string DSALVersionSerializable
		{
			get { return DSALVersion.ToString(); }
			// new Version(value) throws on null or on text that is not a dotted version such as
			// "1.2".
			set { DSALVersion = new Version(value); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeDSALVersionSerializable()
		{
			var defaultValue = new Version();
			// Version compares by value, so the attribute is left out while DSALVersion is still
			// 0.0.
			return DSALVersion != defaultValue;
		}

		[DataMember]
		public ServerConnectionInfo ServerConnection { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeServerConnection()
		{
			return ServerConnection != new ServerConnectionInfo();
		}
		
		[DataMember]
		public ComputerInfo Computer { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeComputer()
		{
			return Computer != new ComputerInfo();
		}
		#endregion
	}
}
