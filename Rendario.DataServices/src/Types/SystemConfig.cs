/*
 * Holds the data contracts for saving, reading and comparing system configuration.
 * SaveSystemConfigResult reports per-computer errors and per-operation record counts.
 * SettingCollection is a name-indexed list filled from DataTable rows in one of two column
 * layouts. SystemConfig contains SystemConfigInstrument objects, which hold computers, and
 * SystemConfigItem holds a SystemConfigPropertyList. Their Equals methods compare the child lists
 * through TypeUtils.ListEquals, while item equality also compares scalar fields without regard to
 * case.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Data;
using System.Runtime.Serialization;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The exception subclasses are listed so that DataContractSerializer can carry derived
    /// exception types as values in Errors.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DSException))]
    [KnownType(typeof(DSIOException))]
    [KnownType(typeof(DSDataReadException))]
    [KnownType(typeof(DSUnexpectedNumberOfRecordsException))]
    [KnownType(typeof(DSDataNotFoundException))]
    [KnownType(typeof(DSDataWriteException))]
    [KnownType(typeof(DSUniquenessViolationException))]
    [KnownType(typeof(DSConstraintViolationException))]
    [KnownType(typeof(DSReadOnlyViolationException))]
    [KnownType(typeof(DSDataDeleteException))]
    [KnownType(typeof(DSDependentRecordsExistException))]
    [KnownType(typeof(DSDeleteDisallowedException))]
    [KnownType(typeof(DSDeleteDisallowedForStateException))]
    [KnownType(typeof(DSArgumentException))]
    [KnownType(typeof(DSConversionException))]
    [KnownType(typeof(DSInfrastructureException))]
    [KnownType(typeof(DSCommunicationException))]
    [KnownType(typeof(DSInvalidStateException))]
    [KnownType(typeof(DSNotImplementedException))]
    [KnownType(typeof(DSSecurityException))]
    [KnownType(typeof(DSUnAuthorizedAccess))]
    [KnownType(typeof(DSTimeoutException))]
    public class SaveSystemConfigResult
    {
        [DataMember]
        public DSID InstrumentID { get; set; }

        /// <summary>
        /// Keyed by a DsTuple of a string and a ComputerRole, so each error is tied to one pairing
        /// of that string and role.
        /// </summary>
        [DataMember]
        public IDictionary<DsTuple<string, ComputerRole>, DSException> Errors { get; set; }

        [DataMember]
        public IDictionary<DataOperationType, int> RecordCounts { get; set; }
    }

    public class SettingCollection : List<Setting>
    {
        /// <summary>
        /// Linear scan that returns the first Setting whose Name matches exactly, using ordinal,
        /// case-sensitive comparison. It returns null when nothing matches. The int indexer
        /// inherited from List still works alongside it.
        /// </summary>
        public Setting this[string name]
        {
            get
            {
                Setting setting = null;
                foreach (Setting s in this)
                    if (s.Name == name)
                    {
                        setting = s;
                        break;
                    }

                return setting;
            }
        }

        /// <summary>
        /// Appends to the existing contents and does not clear them. A table with a Value column
        /// gives value settings; any other table is read as display-format rows.
        /// </summary>
        internal void SetFromDataTable(DataTable dataTable)
        {
            // An empty table adds nothing, and its columns are not checked.
            if (dataTable.Rows.Count > 0)
            {
                if (dataTable.Columns.Contains("Value"))
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        var softwareType = SoftwareType.Unknown;
                        try
                        {
                            // Enum.Parse accepts a member name or any integer string. An integer
                            // that is not defined still parses, without an exception.
                            softwareType = (SoftwareType)Enum.Parse(typeof(SoftwareType), row["SoftwareTypeID"].ToString());
                        }
                        catch
                        {
                            //ignore
                        }
                        // Every ADPM substring in both the name and the value becomes APM. For
                        // example, xADPMy is stored as xAPMy.
                        this.Add(new Setting(row["IdentifyingName"].ToString().Replace("ADPM", "APM"),
                            row["Value"].ToString().Replace("ADPM", "APM"), softwareType));
                    }
                }
                else
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        bool? visibility = null;
                        // A DBNull IsVisible leaves visibility null. Any other value must convert
                        // to the text True or False for bool.Parse.
                        if (row["IsVisible"] != DBNull.Value)
                            visibility = bool.Parse(row["IsVisible"].ToString());
                        // DBNull.ToString() gives an empty string, so a null format column becomes
                        // "" rather than null.
                        this.Add(new Setting(row["IdentifyingName"].ToString(), visibility,
                            row["FormatString"].ToString(), row["DisplaySiPrefix"].ToString(),
                            row["DisplayOverrideUnit"].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Copies the item references into a new collection, so the Setting objects are shared with
        /// the source list.
        /// </summary>
        public static SettingCollection FromList(List<Setting> list)
        {
            var sc = new SettingCollection();
            foreach (var item in list)
                sc.Add(item);

            return sc;
        }
    }

    [DataContract]
    public class SoftwareInstance : Element, ISaveable
    {
        /// <summary>
        /// Tells the Element base which kind of element this instance is.
        /// </summary>
        internal override ElementType ElementType => ElementType.SoftwareInstance;
        [DataMember]
        public DSID ComputerID { get; set; }
        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public SoftwareType SoftwareType { get; set; }
        [DataMember]
        public string SoftwareName { get; set; }
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Saves the soft instance.
        /// </summary>
        public void Save()
        {
            // Delegates the whole save to the service's SystemMethods and passes this instance as
            // it is.
            Service.SystemMethods.SaveSoftwareInstance(this);
        }
    }

    [DataContract]
    public class SystemConfig : IEquatable<SystemConfig>
    {
        /// <summary>
        /// Only the Instruments lists are compared; no other state takes part.
        /// </summary>
        public bool Equals(SystemConfig other)
        {
            if (ReferenceEquals(this, other)) return true;
            if (other == null) return false;
            return TypeUtils.ListEquals(Instruments, other.Instruments);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            if (obj == null) return false;
            // The exact runtime type must match, so a subclass instance never equals a base
            // instance.
            return obj.GetType() == GetType() && Equals((SystemConfig) obj);
        }

        public override int GetHashCode()
        {
            // Uses the List object's own GetHashCode rather than combining the hashes of its
            // items.
            return Instruments != null ? Instruments.GetHashCode() : 0;
        }

        public SystemConfig()
        {
            // Gives new instances an empty list. Deserialized instances receive whatever the
            // message carries.
            Instruments = new List<SystemConfigInstrument>();
        }

        [DataMember]
        public List<SystemConfigInstrument> Instruments { get; set; }

    }

    [DataContract]
    public class SystemConfigInstrument : Instrument, IEquatable<SystemConfigInstrument>
    {
        /// <summary>
        /// Only the Computers lists decide equality. Inherited Instrument members such as
        /// InstrumentID are not compared.
        /// </summary>
        public bool Equals(SystemConfigInstrument other)
        {
            if (ReferenceEquals(this, other)) return true;
            if (other == null) return false;

            return TypeUtils.ListEquals(Computers, other.Computers);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((SystemConfigInstrument) obj);
        }

        public override int GetHashCode()
        {
            return Computers != null ? Computers.GetHashCode() : 0;
        }

        [DataMember]
        public List<SystemConfigComputer> Computers { get; set; }

        /// <summary>
        /// Produces the InstrumentID followed by model, class and configuration name in
        /// parentheses. Each value goes through TypeUtils.Coalesce first.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1},{2},{3})",
                TypeUtils.Coalesce(InstrumentID), 
                TypeUtils.Coalesce(InstrumentModel),
                TypeUtils.Coalesce(InstrumentClass), 
                TypeUtils.Coalesce(ConfigurationName));
        }
    }

    [DataContract]
    public class SystemConfigItem : IEquatable<SystemConfigItem>
    {
        public bool Equals(SystemConfigItem other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // String fields match without regard to case. DateTimeOffset.Equals compares the UTC
            // instant, so equal moments with different offsets are equal.
            return Type == other.Type &&
                   string.Equals(HardwareID, other.HardwareID, StringComparison.InvariantCultureIgnoreCase) &&
                   string.Equals(Name, other.Name, StringComparison.InvariantCultureIgnoreCase) &&
                   string.Equals(Version, other.Version, StringComparison.InvariantCultureIgnoreCase) &&
                   string.Equals(OnHardwareID, other.OnHardwareID, StringComparison.InvariantCultureIgnoreCase) &&
                   string.Equals(Category, other.Category, StringComparison.InvariantCultureIgnoreCase) &&
                   LastModifiedDateTime.Equals(other.LastModifiedDateTime) &&
                   TypeUtils.ListEquals(Properties, other.Properties); //this often checks of null so has to come after above null check
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((SystemConfigItem)obj);
        }

        /// <summary>
        /// unchecked lets the multiply-and-XOR wrap on overflow. It uses the same case-insensitive
        /// comparer as Equals, so strings that differ only in case hash the same. For example, Type
        /// 2 starts at 2, then becomes 794 XOR the HardwareID hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int)Type;
                hashCode = (hashCode * 397) ^ (HardwareID != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(HardwareID) : 0);
                hashCode = (hashCode * 397) ^ (Name != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(Name) : 0);
                hashCode = (hashCode * 397) ^ (Version != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(Version) : 0);
                hashCode = (hashCode * 397) ^ (OnHardwareID != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(OnHardwareID) : 0);
                hashCode = (hashCode * 397) ^ (Category != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(Category) : 0);
                hashCode = (hashCode * 397) ^ LastModifiedDateTime.GetHashCode();
                // SystemConfigPropertyList overrides GetHashCode to combine its items, so two
                // equal lists contribute the same value.
                hashCode = (hashCode * 397) ^ (Properties != null ? Properties.GetHashCode() : 0);
                return hashCode;
            }
        }
        
        public SystemConfigItem()
        {
            // Keeps Properties non-null for items built in code. Deserialization bypasses this
            // constructor.
            Properties = new SystemConfigPropertyList();
        }

        [DataMember]
        public SystemConfigItemType Type { get; set; }
        [DataMember]
        public string HardwareID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public string OnHardwareID { get; set; }
        [DataMember]
        public string Category { get; set; }
        [DataMember]
        public DateTimeOffset LastModifiedDateTime { get; set; }
        [DataMember]
        public SystemConfigPropertyList Properties { get; set; }

        public override string ToString()
        {
            return $"N:{TypeUtils.Coalesce(Name)}, HID:{TypeUtils.Coalesce(HardwareID)}, V:{TypeUtils.Coalesce(Version)}";
        }
    }

    /// <summary>
    /// A property list that is compared by its contents rather than by reference.
    /// </summary>
    public class SystemConfigPropertyList : List<SystemConfigProperty>, IEquatable<SystemConfigPropertyList>
    {
        public bool Equals(SystemConfigPropertyList other)
        {
            // The comparison rules, including how null is handled, come entirely from
            // TypeUtils.ListEquals.
            return TypeUtils.ListEquals(this, other);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj.GetType() == GetType() && Equals((SystemConfigPropertyList)obj);
        }

        /// <summary>
        /// The hash depends on order and starts at 0, so an empty list hashes to 0. Because item
        /// hashes are combined in sequence, reordered lists usually differ.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 0;
            foreach (var item in this)
                hashCode = (hashCode * 397) ^ item.GetHashCode();
            return hashCode;
        }

        [DataMember]
        public SystemConfigProperty this[string name]  
        {
            get
            {
                // Returns the first property whose Name matches with case-sensitive ordinal ==, or
                // null when none does.
                foreach (var x in this)
                    if (x.Name == name)
                        return x;
                return null;
            }
        }
    }
}
