using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// An abstract class for an Agent (an entity that can do things in the DataServices system), representing
    /// an authentication and authorization entity (i.e. a user or a role). All properties and methods in this
    /// class are for use by the Security service. The corresponding Service Contract method returns either
    /// a DsUser or DsRole instance, both of which derive from Agent, as appropriate.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DsUser))]
    [KnownType(typeof(DsRole))]
    public abstract class Agent : Element, ISaveable
    {
        #region Static Members

        /// <summary>
        /// Get a user or role object representing the Agent with the specified identifier.
        /// </summary>
        /// <param name="agentID">
        /// a DSID returned from a Service call and used to uniquely identify a particular agent.</param>
        /// <returns>The Agent or object matching the ID, or null if ID is invalid.</returns>
        public static Agent Get(DSID agentID)
        {
            // Returns the base type. The result is either a DsUser or a DsRole, so callers that
            // need one of those use the typed Get on that class.
            return DSInstance.Service.SecurityMethods.GetAgent(agentID);
        }

        /// <summary>
        /// Get a user or role object based on the LoginName specified.
        /// </summary>
        /// <param name="loginName">User or role LoginName</param>
        /// <returns>The Agent or object matching the name, or null if not found.</returns>
        public static Agent Get(string loginName)
        {
            return DSInstance.Service.SecurityMethods.GetAgent(loginName);
        }

        #endregion

        /// <summary>
        /// Default constructor. Sets IsActive to true; other nonnullable properties default automatically.
        /// </summary>
        protected Agent() { IsActive = true; }

        /// <summary>
        /// The type of element that this agent is.
        /// </summary>
        internal override ElementType ElementType
        {
            get { return ElementType.Agent; }
        }

        /// <summary>
        /// Which type of Agent this is, i.e. whether it's a DsRole or a DsUser.
        /// </summary>
        internal virtual AgentType Type
        {
            // The base reports Unknown. DsUser and DsRole override this, so only an Agent subclass
            // that does not override it reports Unknown.
            get { return AgentType.Unknown; }
        }
        private string _loginName;

        #region Implementation of ISaveable

        /// <summary>
        /// Save an agent, user or role.
        /// </summary>
        public void Save()
        {
            Service.SecurityMethods.SaveAgent(this);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// This is appended to every clear-text password before hashing. Changing it makes every
        /// stored PasswordChecksum stop matching.
        /// </summary>
        private const string Salt = "SALT_PLACEHOLDER";

        #endregion

        #region Instance Methods

        /// <summary>
        /// Delete removes the agent from the database.
        /// </summary>
        public override void Delete()
        {
            Service.SecurityMethods.DeleteAgent(this);
        }

        #endregion

        #region Data Contract Members

        private const int LoginNameMaxLength = 128;
        /// <summary>
        /// The loginName of the Agent as a string (maximum 128 characters).
        /// </summary>
        [DataMember]
        public string LoginName
        {
            get { return _loginName; }
            set
            {
                // Null is accepted. The limit counts UTF-16 code units (string.Length). An
                // over-long value throws before assignment, so the previous login name is kept.
                if (value != null && value.Length > LoginNameMaxLength) throw new DSArgumentException(
                    "LoginName must be no longer than " + LoginNameMaxLength + " characters.");
                _loginName = value;
            }
        }

        /// <summary>
        /// A byte array representing the SHA256 checksum, or hash, of the Agent's clear-text password
        /// (plus the DataServices salt). See the example for details.
        /// </summary>
        /// <example>
        /// The following code prompts a user for a password on the console, then sets this Agent's password
        /// checksum using the PasswordToHash static method:
            /// <code>
            /// using System;
            ///
            /// class AgentPasswordProgram
            /// {
            ///     static void Main()
            ///     {
            ///          DsUser agent = DsUser.Get("someuser");
            ///          Console.Write("Password: ");
            ///          string pwd = Console.ReadLine();
            ///          agent.PasswordChecksum = Agent.PasswordToHash(pwd); // set checksum
            ///          agent.Save(); // save in database
            ///     }
            /// }
            /// </code>
        /// </example>
        [DataMember]
        public byte[] PasswordChecksum { get; set; }

        /// <summary>
        /// IsActive determines whether the entity can login or not when it's inactive
        /// the entity cannot login
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// If True, this is a system agent with special permission to change other users
        /// e.g. to support logging calculation information. This usually set manually in the database.
        /// Only a system agent can create another system agent. This is an implementation detail.
        /// </summary>
        public bool IsSystemAgent { get { return IsSystem; } }

        /// <summary>
        /// Get the full display name of the agent (if unspecified, use login name).
        /// </summary>
        public virtual string FullDisplayName
        {
            // Falls back to the login name, which may be null if it was never set.
            get { return LoginName; }
        }

        #endregion

        #region Basic Methods

        #region password related

        /// <summary>
        /// Convert a clear-text password to a (salted) hash as a byte array suitable for persisting in the database.
        /// </summary>
        public static byte[] PasswordToHash(string pwdClearText)
        {
            // Null or empty input yields a null checksum rather than a hash of the salt alone.
            // PasswordEquals relies on null meaning "no password".
            if (string.IsNullOrEmpty(pwdClearText)) return null;
            using (SHA256Managed pwCrypt = new SHA256Managed())
            {
                // The hash covers the UTF-8 bytes of password followed by salt. SHA-256 output is
                // always 32 bytes.
                return pwCrypt.ComputeHash(Encoding.UTF8.GetBytes(pwdClearText + Salt));
            }
        }

        /// <summary>
        /// Check if the given clear text password matches the current Agent.
        /// </summary>
        public bool PasswordEquals(string pwdClearText)
        {
            // An agent with no stored checksum matches an empty or null password.
            if (PasswordChecksum == null && string.IsNullOrEmpty(pwdClearText)) return true;
            byte[] newPasswordchecksum = PasswordToHash(pwdClearText);
            // Only one side is null, such as a stored checksum checked against an empty password.
            // That is a mismatch.
            if (PasswordChecksum == null || newPasswordchecksum == null) return false;
            if (PasswordChecksum == newPasswordchecksum) return true;
            // The length check runs before the loop so indexing never runs past the shorter array.
            if (PasswordChecksum.Length != newPasswordchecksum.Length) return false;
            for (int i = 0; i < PasswordChecksum.Length; i++)
            {
                if (PasswordChecksum[i] != newPasswordchecksum[i])
                    return false;
            }
            return true;
        }
        #endregion


        #endregion
    }
}
