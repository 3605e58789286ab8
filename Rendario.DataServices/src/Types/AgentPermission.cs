using System.Runtime.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// This class contains information about an agent's permission for a particular securable.
    /// </summary>
    [DataContract]
    public class AgentPermission
    {
        #region Data Contract Methods

        /// <summary>
        /// The Securable for which the permission is assigned.
        /// This must be saved in order for Permissions to be saved.
        /// </summary>
        [DataMember]
        public Securable Securable { get; set; }

        /// <summary>
        /// The actual permission setting whether the user has a specified AccessLevel to this Securable or not.
        /// </summary>
        [DataMember]
        public PermissionType PermissionType { get; set; }

        #endregion
    }
}
