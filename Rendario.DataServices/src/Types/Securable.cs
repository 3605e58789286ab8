using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The Securable class represents a software application element (i.e. an ASP.NET page, an XBAP form, a DataServices 
    /// Service method, etc.) which may then have "permissions" assigned to it. Each Agent (user or role) may have access 
    /// to certain securables based on it's inherited security permissions, or the direct assignment of a permission from the 
    /// Agent to a particular securable.
    /// </summary>
    [DataContract]
    public class Securable
    {
        /// <summary>
        /// DataMember sits on the private field so the ID round-trips even though the property
        /// setter is internal. The initializer does not run on deserialization, so a received ID
        /// comes from the message.
        /// </summary>
        [DataMember] private long _securableID = UnsavedID;

        /// <summary>
        /// -1 marks a securable that has not yet been given an ID by a save.
        /// </summary>
        private const long UnsavedID = -1;

        /// <summary>
        /// Internal software identifier that is universally unique for each securable.
        /// </summary>
        public long SecurableID
        {
            get { return _securableID; }
            // Only code in this assembly can assign the ID.
            internal set { _securableID = value; }
        }

        #region Data Contract Members

        /// <summary>
        /// The type of securable, currently limited to CRUD (create-update-delete) operation with data in the DataServices system.
        /// </summary>
        [DataMember]
        public SecurableType Type { get; set; }

        /// <summary>
        /// The scope of the software where this securable is applied, i.e. all, web, client, or service.
        /// </summary>
        [DataMember]
        public SoftwareType ApplicationScope { get; set; }

        /// <summary>
        /// Null is accepted. Length counts UTF-16 code units. An over-long value throws before
        /// assignment, so the previous name is kept.
        /// </summary>
        private const int IdentifyingNameMaxLength = 100; // change SProc and database when changing this
        private string _identifyingName;
        /// <summary>
        /// A unique identifying name which, when given with the ApplicationScope property, distinctly identifies this operation relative to all other securables in the system.
        /// Length is restricted to 100 characters.
        /// </summary>
        [DataMember]
        public string IdentifyingName
        {
            get { return _identifyingName; }
            set
            {
                if (value != null && value.Length > IdentifyingNameMaxLength) throw new DSArgumentException(string.Format(
                    "{0} must be no longer than {1} characters.", "IdentifyingName", IdentifyingNameMaxLength));
                _identifyingName = value;
            }
        }

        /// <summary>
        /// Same rules as IdentifyingName: null is accepted, the limit counts UTF-16 code units, and
        /// a rejected value leaves the old label.
        /// </summary>
        private const int LabelMaxLength = 100; // change SProc and database when changing this
        private string _label;
        /// <summary>
        /// The label used to uniquely identify this securable.
        /// Length is restricted to 100 characters.
        /// </summary>
        [DataMember]
        public string Label
        {
            get { return _label; }
            set
            {
                if (value != null && value.Length > LabelMaxLength) throw new DSArgumentException(string.Format(
                    "{0} must be no longer than {1} characters.", "Label", LabelMaxLength));
                _label = value;
            }
        }

        /// <summary>
        /// Contains a longer text description of the securable.
        /// </summary>
        [DataMember]
        public string Definition { get; set; }

        /// <summary>
        /// IsActive determines whether the permission can be granted or not.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; } // not nullable for clients

        /// <summary>
        /// List of agents whose AgentPermissions are defined for this securable. Don't set manually.
        /// </summary>
        [DataMember]
        public List<Agent> Agents { get; set; }

        /// <summary>
        /// List of permissions assigned to this securable. DO NOT SET MANUALLY: FOR INTERNAL USE ONLY.
        /// </summary>
        [DataMember]
        public List<AgentPermission> AssignedPermissions { get; set; }

        #endregion
    }
}
