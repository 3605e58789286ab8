/*
 * Describes how a server connection is made: the protocol in use, held as a ServerConnectionType,
 * and a free-form string of available protocols, with value equality and support for WCF data
 * contracts and XML. The protocol lives in one backing field, reached through
 * UsedProtocolServerConnectionType for code and data contracts and through
 * UsedProtocolSerializable as a lower-case XML attribute. Both paths go through the same setter,
 * which folds the obsolete Uknown value into Unknown. Equality compares the protocol and
 * AvailableProtocols, while the hash uses only AvailableProtocols.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    [Serializable]
    [XmlType("ServerConnection")]
    [DataContract]
    public class ServerConnectionInfo : IEquatable<ServerConnectionInfo>
    {
        #region Enums

        [DataContract]
        public enum ServerConnectionType
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            http = 1,
            [EnumMember]
            namedpipes = 2,
            [EnumMember]
            tcp = 3,

            /// <summary>
            /// A separate value of -1 beside Unknown = 0; the property getter and setter both turn
            /// it into Unknown, so UsedProtocolServerConnectionType never returns it.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [EnumMember]
            Uknown = -1
        }
        #endregion Enums

        #region Member fields

        private ServerConnectionType _usedProtocolServerConnectionType;

        #endregion Member fields

        #region Ctors n Dtors

        public ServerConnectionInfo()
        {
            // A default instance has the Unknown protocol and null AvailableProtocols;
            // IsNullOrEmpty compares against exactly this state.
            UsedProtocolServerConnectionType = ServerConnectionType.Unknown;
        }

        #endregion Ctors n Dtors

#region Comparison functions

        public static ServerConnectionType ParseConnectionType(string connection)
        {
            // Matching is case-insensitive through ToLower, so "TCP" gives tcp; any other text,
            // including "unknown" or "https", gives Unknown. The argument must not be null, since
            // ToLower is called on it.
            if (connection.ToLower() == "http") { return ServerConnectionType.http; }
            if (connection.ToLower() == "tcp") { return ServerConnectionType.tcp; }
            if (connection.ToLower() == "namedpipes") { return ServerConnectionType.namedpipes; }
            return ServerConnectionType.Unknown;
        }

        // Default equality comparer
        public static bool operator ==(ServerConnectionInfo x, ServerConnectionInfo y)
        {
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Equals(y));
        }

        // Default equality comparer
        public static bool operator !=(ServerConnectionInfo x, ServerConnectionInfo y)
        {
            return !(x == y);
        }

        public bool Equals(ServerConnectionInfo compareTo)
        {
            if (compareTo == null) { return false; }
            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (ReferenceEquals(this, compareTo)) { return true; };

            // Protocols match when equal or when one side is Unknown and the other Uknown;
            // AvailableProtocols then uses ordinal, case-sensitive string equality, so "http,tcp"
            // and "tcp,http" are not equal.
            return (UsedProtocolServerConnectionType == compareTo.UsedProtocolServerConnectionType
                    || (UsedProtocolServerConnectionType == ServerConnectionType.Unknown && compareTo.UsedProtocolServerConnectionType == ServerConnectionType.Uknown)
                    || (UsedProtocolServerConnectionType == ServerConnectionType.Uknown && compareTo.UsedProtocolServerConnectionType == ServerConnectionType.Unknown))
                && AvailableProtocols == compareTo.AvailableProtocols;
        }

        public static bool IsNullOrEmpty(ServerConnectionInfo serverConnectionInfo)
        {
            if (serverConnectionInfo == null) { return true; }
            return serverConnectionInfo == new ServerConnectionInfo();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            if (obj.GetType() != typeof(ServerConnectionInfo)) { return false; }
            return Equals((ServerConnectionInfo)obj);
        }

        /// <summary>
        /// Get a hash code for this <see cref="ServerConnectionInfo"/>.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode()
        {
            // Hashing only AvailableProtocols stays consistent with Equals, since equal instances
            // always have equal AvailableProtocols strings.
            return AvailableProtocols != null ? AvailableProtocols.GetHashCode() : 0;
        }

        #endregion Equality

        #region Getters/Setters

        /// <summary>
        /// Gets and sets the protocol used by the connection.
        /// </summary>
        /// <value>
        /// The used protocol.
        /// </value>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [XmlIgnore]
        public ServerConnectionType UsedProtocolServerConnectionType
        {
            get
            {
                if (_usedProtocolServerConnectionType != ServerConnectionType.Uknown) { return _usedProtocolServerConnectionType; }
                return ServerConnectionType.Unknown;
            }
            // Normalising on write, and again on read in the getter, means callers and serializers
            // only ever see Unknown, never Uknown.
            set { _usedProtocolServerConnectionType = (value == ServerConnectionType.Uknown) ? ServerConnectionType.Unknown : value; }
        }
        [XmlAttribute("UsedProtocol")]
        public string UsedProtocolSerializable
        {
            get
            {
                // Gives the enum name in lower case, e.g. namedpipes gives "namedpipes" and
                // Unknown gives "unknown", which ParseConnectionType maps back to the same value.
                return UsedProtocolServerConnectionType.ToString().ToLower() ;
            }
            // Parsing through ParseConnectionType means an unrecognised attribute value sets
            // Unknown rather than throwing.
            set { UsedProtocolServerConnectionType = ParseConnectionType(value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeUsedProtocol()
        {
            // Comparing against 0 tests for Unknown, so an unset protocol yields false.
            return UsedProtocolServerConnectionType != 0
                && !String.IsNullOrEmpty(UsedProtocolSerializable);
        }


        /// <summary>
        /// Gets and sets the available protocols for a connection.
        /// </summary>
        /// <value>
        /// The AvailableProtocols.
        /// </value>
        [DataMember]
        [XmlAttribute]
        public string AvailableProtocols { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeAvailableProtocols()
        {
            // True only when the string has text; both null and empty yield false.
            return !string.IsNullOrEmpty(AvailableProtocols);
        }



        #endregion Getters/Setters
    }
}
