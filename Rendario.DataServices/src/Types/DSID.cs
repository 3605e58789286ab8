using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Structure for holding an id value within a database
    /// </summary>
    [DataContract]
    public class DSID : IEquatable<DSID>, IComparable<DSID>
    {
        // This is our current default DBID in Waferbank support.  This is used when importing from other databases.
        internal const int DefaultDbid = 1;
        /// <summary>
        /// Shared instance behind Empty; it is mutable through internal setters, so code in this
        /// assembly must not change it.
        /// </summary>
        private static readonly DSID _empty = new DSID();
        private const long DefaultValue = -1;

        public static int LocalDbid
        {
            get { return DefaultDbid; }
        }

        /// <summary>
        /// Identifier for which database connection this value refers to.  Currently always 1.
        /// </summary>
        [DataMember(Name = "_dbid")]
        internal int DbidValue
        {
            get { return _dbid; }
            // Values below 1 are raised to 1; for example 0 or -5 become 1.
            set { _dbid = Math.Max(DefaultDbid, value); }
        }

        /// <summary>
        /// Public Read Only version of DbidValue. See DbidValue.  This is a property with a different name for Serialization purposes.
        /// </summary>
        public int DBID
        {
            get { return DbidValue; }
        }

        private int _dbid = DefaultDbid;

        /// <summary>
        /// Serialize method just for the DSID structure.
        /// </summary>
        /// <returns>True if default.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDBID()
        {
            // The dbid is written only when it is above 1.
            return _dbid > DefaultDbid;
        }

        /// <summary>
        /// Value within database this structure refers to.  Using a long (int64) for usability with the stl.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeValue()
        {
            return (_value != DefaultValue);
        }

        [DataMember(Name = "_value")]
        internal long Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private Guid _guidValue;
        [DataMember(Name = "_guidValue")] // Match most services name mismatch
        internal Guid GuidValue
        {
            get { return _guidValue; }
            set { _guidValue = value; }
        }


        /// <summary>
        /// Serialize method just for the DSID structure.
        /// </summary>
        /// <returns>True if default.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeGuid()
        {
            return _guidValue != Guid.Empty;
        }

        /// <summary>
        /// Public Read Only version of GuidValue. See GuidValue.  This is a property with a different name for Serialization purposes.
        /// </summary>
        public Guid Guid
        {
            get { return _guidValue; }
        }

        /// <summary>
        /// Public Read Only version of Value. See Value.  This is a property with a different name for Serialization purposes.
        /// </summary>
        public long IntValue
        {
            get { return Value; }
        }

        private long _value = DefaultValue;

        /// <summary>
        /// Create an empty DSID object with DatabaseValue set to -1
        /// </summary>
        public DSID()
        {
        }

        public DSID(Guid guidValue)
        {
            this._guidValue = guidValue;
        }

        /// <summary>
        /// For copy / cloning purpose only. Makes a "deep copy" of the DSID object.
        /// </summary>
        /// <param name="dsid">the DSID instance to be copied.</param>
        internal DSID(DSID dsid)
        {
            _guidValue = dsid._guidValue;
            _dbid = dsid._dbid;
            _value = dsid._value;
        }

        /// <summary>
        /// A key value which is NOT a space saving optimized Int64 or a DBID enabled key (aka a key that can be localized / multi-database capable)
        /// </summary>
        /// <param name="guidValue"></param>
        public DSID(string guidValue)
        {
            _guidValue = new Guid(guidValue);
        }

        /// <summary>
        /// Create a new instance of the DSID object storing the given value
        /// </summary>
        /// <param name="idValue">the value used to create the DSID object</param>
        public DSID(long idValue)
        {
            _value = idValue;
        }

        /// <summary>
        /// Create a new instance of the DSID object using the given value and database identifier value indicating which database the given object was retrieved from
        /// </summary>
        /// <param name="dbidValue">the dbid to use for the database id</param>
        /// <param name="idValue">the value to use for this DSID object</param>
        public DSID(int dbidValue, long idValue)
        {
            // This constructor skips the Math.Max clamp, so a dbid below 1 is kept until the
            // object is serialized and deserialized again.
            _dbid = dbidValue;
            _value = idValue;
        }

        /// <summary>
        /// Create a new instance of the DSID object using the given value and database identifier value indicating which database the given object was retrieved from
        /// </summary>
        /// <param name="dbid">the dbid to use for the database id</param>
        /// <param name="idValue">the value to use for this DSID object</param>
        public DSID(int? dbid, long idValue)
            : this(idValue)
        {
            if (dbid != null)
                _dbid = dbid.Value;
        }

        internal DSID(long idValue, Guid guidValue)
        {
            _value = idValue;
            _guidValue = guidValue;
        }

        /// <summary>
        /// Create a new instance of the DSID object using the given value and database identifier value indicating which database the given object was retrieved from
        /// </summary>
        /// <param name="dbidValue">the dbid to use for the database id</param>
        /// <param name="idValue">the value to use for this DSID object</param>
        /// <param name="guidValue">the GUID to use in addition to the int64+dbid.</param>
        internal DSID(int dbidValue, long idValue, Guid guidValue)
        {
            _dbid = dbidValue;
            _value = idValue;
            _guidValue = guidValue;
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext c)
        {
            // Brings a missing or too-small serialized dbid up to 1, matching the DbidValue
            // setter.
            _dbid = Math.Max(DefaultDbid, _dbid);
        }

        /// <summary>
        /// Generates a new DSID
        /// </summary>
        /// <returns></returns>
        public static DSID NewDSID()
        {
            return new DSID(Guid.NewGuid());
        }

        /// <summary>
        /// Static property which returns an empty DSID object
        /// </summary>
        public static DSID Empty
        {
            get { return _empty; }
        }

        /// <summary>
        /// Checks that the given DSID is not null and not an Empty value
        /// </summary>
        /// <param name="dsid">the DSID object to check is valid</param>
        /// <returns> true if the given DSID object is not null and the given dsid value is not DSID.Empty, otherwise the mthod returns false</returns>
        public static bool IsNullOrEmpty(DSID dsid)
        {
            // Equality means a DSID with value -1 and an empty GUID counts as empty whatever its
            // dbid.
            return ((null == dsid) || (Empty == dsid));
        }

        /// <summary>
        /// Checks that the given DSID is empty, as used in the API to indicate a newly instanced DSID
        /// </summary>
        /// <param name="dsid">the DSID object to check is valid</param>
        /// <returns> true if the given DSID object is valid</returns>
        public static bool IsNotSaved(DSID dsid)
        {
            // Only the Int64 value is compared, so a DSID that holds only a GUID also counts as
            // not saved; a null argument throws.
            return dsid.IntValue == _empty.IntValue;
        }

        /// <summary>
        /// Converts the instance of the DSID object to a string.
        /// </summary>
        /// <returns>the string representation of the DSID</returns>
        public override string ToString()
        {
            // A DSID with neither value nor GUID becomes "", which TryParse does not accept back
            // as a DSID.
            if (IntValue == DefaultValue && GuidValue == Guid.Empty)
                return string.Empty;

            StringBuilder s = new StringBuilder();
            s.Append(_dbid.ToString());
            if (IntValue != DefaultValue)
                s.Append("," + IntValue.ToString());
            if (GuidValue != Guid.Empty)
                s.Append("," + GuidValue.ToString());
            return s.ToString();
        }

        /// <summary>
        /// Convert the given string value to a DSID object.
        /// The value must be one of the following formats:
        /// valueToParse = "10"              (only an int64 number, dbid default value)
        /// valueToParse = "2,10"          (dbid then int64 comma separated)
        /// valueToParse = "1,2,{26902C7C-3AB0-4112-A92E-86A5D157780F}" (dbid, int64 then guid comma separated)
        /// </summary>
        /// <param name="s">the value to convert</param>
        /// <returns>the DSID instance object for the given value</returns>
        /// <exception cref="System.FormatException">thrown if the given value cannot be parsed into an DSID</exception>
        public static DSID Parse(string s)
        {
            if (s == null)
                throw new ArgumentNullException("s");

            DSID dsidResult;
            if (TryParse(s, out dsidResult))
                return dsidResult;
            else
                throw new FormatException("Unable to parse value into DSID type.");
        }

        /// <summary>
        /// Try parsing the given string value into a DSID instance of the DSID object.
        /// The value must be one of the following formats:
        /// "20" (only value, dbid default value)
        /// "2,20" (dbid, value comma separated)
        /// 2,20,GUID (dbid, value, guid comma separated)
        /// </summary>
        /// <param name="s">the value to parse</param>
        /// <param name="result">the resulting DSID object</param>
        /// <returns>True if the string was successfully parsed, otherwise false</returns>
        public static bool TryParse(string s, out DSID result)
        {
            if (s == null)
            {
                result = null;
                return false;
            }

            result = new DSID();

            string[] sValues = s.Split(',');
            switch (sValues.Length)
            {
                case 1:
                    // A single part is read first as an Int64 and then as a GUID, with the dbid
                    // left at 1.
                    if (Int64.TryParse(sValues[0], out result._value))
                        return true;
                    else
                    {
                        result._value = DefaultValue;
                        var guidStringIsValid = Guid.TryParse(sValues[0], out result._guidValue);
                        if (guidStringIsValid)
                            return true;
                    }
                    break;
                case 3: // dbid, id, guid
                    {
                        // Parsed dbids are stored unclamped, so "0,5" gives dbid 0.
                        if (!Int32.TryParse(sValues[0], out result._dbid))
                            return false;
                        if (!Int64.TryParse(sValues[1], out result._value))
                            return false;
                        if (!Guid.TryParse(sValues[2], out result._guidValue))
                            return false;

                        return true;
                    }
                case 2:
                    if (!Int32.TryParse(sValues[0], out result._dbid))
                        return false;

                    if (Int64.TryParse(sValues[1], out result._value))
                        return true;
                    else
                    {
                        result._value = DefaultValue;
                        var guidStringIsValid = Guid.TryParse(sValues[1], out result._guidValue);
                        if (guidStringIsValid)
                            return true;
                    }
                    break;
                default:
                    break;
            }

            // Empty input, text with more than three parts, or parts that do not parse all end
            // here.
            return false;
        }

        public static bool operator ==(DSID dsid1, DSID dsid2)
        {
            if ((object)dsid1 == null)
                return ((object)dsid2 == null);

            return dsid1.Equals(dsid2);
        }

        public static bool operator !=(DSID dsid1, DSID dsid2)
        {
            if ((object)dsid1 == null)
                return ((object)dsid2 != null);

            return !dsid1.Equals(dsid2);
        }

        public bool Equals(DSID dsid)
        {
            if (dsid == null)
                return false;

            // Ids that have an Int64 value are matched on dbid and value only; the GUID is
            // ignored.
            if (_value != DefaultValue && (_dbid == dsid.DBID && Value == dsid.Value))
                return true;
            // Ids without an Int64 value are matched on GUID alone, and dbid is ignored.
            if (_value == DefaultValue && (_value == dsid.Value && Equals(_guidValue, dsid._guidValue)))
                return true;
            return false;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj as DSID);
        }

        public override int GetHashCode()
        {
            var result = _dbid;
            // Hashes the same fields that Equals compares; the value is truncated to 32 bits
            // before mixing.
            result = (result * 397) ^ (int)((_value == DefaultValue) ? _guidValue.GetHashCode() : _value);
            return result;
        }

        public int CompareTo(DSID rhs)
        {
            DSID lhs = this;
            // Null and empty both sort before every saved id; for ids that are not equal, the
            // order is by dbid, then by value, and then by GUID.
            if (Equals(lhs, rhs))
                return 0;
            if (IsNullOrEmpty(lhs))
                return -1;
            if (IsNullOrEmpty(rhs))
                return 1;
            if (lhs.DBID < rhs.DBID || (lhs.DBID == rhs.DBID && lhs.IntValue < rhs.IntValue))
                return -1;
            if (lhs.DBID > rhs.DBID || (lhs.DBID == rhs.DBID && lhs.IntValue > rhs.IntValue))
                return 1;
            return lhs.Guid.CompareTo(rhs.Guid);
        }
    }
}
