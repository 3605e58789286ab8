using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices.Types
{
    [Serializable]
    [DataContract]
    [XmlType("Server")]
    public class ServerInfo : IEquatable<ServerInfo>
    {
        #region Ctor/Dtors
        /// <summary>
        /// Every child starts non-null, so the ShouldSerialize methods can compare or dereference
        /// them without null checks.
        /// </summary>
        public ServerInfo()
        {
            Computer = new ComputerInfo();
            DBServices = new List<DBServiceInfo>();
            Databases = new DatabasesInfo();
            DSService = new DSServiceInfo();
            DSFeatureInfo = new DSFeatureInfo();
        }
        #endregion Ctor/Dtors

        #region Equality
        // Default equality comparer
        public static bool operator ==(ServerInfo x, ServerInfo y)
        {
            // ReferenceEquals avoids recursing into this operator. Null equals only null.
            return ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Equals(y));
        }

        // Default equality comparer
        public static bool operator !=(ServerInfo x, ServerInfo y)
        {
            return !(x == y);
        }

        public bool Equals(ServerInfo compareTo)
        {
            if (compareTo == null) { return false; }
            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (ReferenceEquals(this, compareTo)) { return true; };

            // Computer, Databases, DSService and DSFeatureInfo compare through their own ==
            // operators. For DSService that is value equality.
            return Computer == compareTo.Computer
                && TypeUtils.ListEquals(DBServices, compareTo.DBServices)
                && Databases == compareTo.Databases
                && DSService == compareTo.DSService
                && DSFeatureInfo == compareTo.DSFeatureInfo;
        }

        public static bool IsNullOrEmpty(ServerInfo serverInfo)
        {
            if (serverInfo == null) { return true; }
            return serverInfo == new ServerInfo();
        }
        
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // The exact type must match, so a derived instance is never equal.
            if (obj.GetType() != typeof(ServerInfo)) { return false; }
            return Equals((ServerInfo)obj);
        }

        public override int GetHashCode()
        {
            // Each step multiplies the running hash by 397, then XORs in the next field's hash. A
            // null field contributes 0.
            return ((((Computer != null ? Computer.GetHashCode() : 0) * 397
                    ^ (DBServices != null ? DBServices.Count : 0)) * 397
                    ^ (Databases != null ? Databases.GetHashCode() : 0)) * 397
                    ^ (DSService != null ? DSService.GetHashCode() : 0)) * 397
                    ^ (DSFeatureInfo != null ? DSFeatureInfo.GetHashCode() : 0);
        }

        #endregion Equality

        #region Getters/Setters
        /// <summary>
        /// Gets and sets the machine information for the server.
        /// </summary>
        /// <value>
        /// The computer.
        /// </value>
        [DataMember]
        public ComputerInfo Computer { get; set; }

        /// <summary>
        /// Support serialization of the computer element
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeComputer()
        {
            return Computer != new ComputerInfo();
        }

        /// <summary>
        /// Gets and sets a collection of database services.
        /// </summary>
        /// <value>
        /// The DB server.
        /// </value>
        [DataMember]
        public List<DBServiceInfo> DBServices { get; set; }

        /// <summary>
        /// Support serialization of the DB Service.
        /// </summary>
        /// <returns>
        /// True if the DB Services list has items.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDBServer()
        {
            return DBServices != null && DBServices.Any();
        }

        /// <summary>
        /// Gets and sets the databases.
        /// </summary>
        /// <value>
        /// The databases.
        /// </value>
        [DataMember]
        public DatabasesInfo Databases { get; set; }

        /// <summary>
        /// Support serialization of the database object
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDatabases()
        {
            // Throws if Databases has been set to null. Present only when its DatabaseList has at
            // least one item.
            return Databases.DatabaseList.Count > 0;
        }

        /// <summary>
        /// Gets and sets the data services information.
        /// </summary>
        /// <value>
        /// The DS service.
        /// </value>
        [DataMember]
        public DSServiceInfo DSService { get; set; }

        /// <summary>
        /// Support serialization of the DSService element
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDSService()
        {
            // DSService compares by value, so it is omitted when its version is 0.0 and its
            // directory is null. WebService takes no part in that comparison, so it does not
            // change the outcome.
            return DSService != new DSServiceInfo();
        }

        /// <summary>
        /// Gets and sets the DS feature information.
        /// </summary>
        /// <value>
        /// The DS feature information.
        /// </value>
        [DataMember]
        public DSFeatureInfo DSFeatureInfo { get; set; }

        /// <summary>
        /// Support serialization of the DSFeatureInfo element
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDSFeatureInfo()
        {
            // Uses DSFeatureInfo's != operator against a freshly created instance to decide
            // whether the element is written.
            return DSFeatureInfo != new DSFeatureInfo();
        }
        #endregion Getters/setters

    }
}
