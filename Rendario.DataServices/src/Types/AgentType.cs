#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// ExternalAgent (3) is the only member without XmlEnum and Description attributes, so its
    /// serialized and described forms fall back to the member name.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum AgentType : int
    {
        /// <summary>
        /// Used to tell system AgentType hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Means the AgentType is of human type.
        /// </summary>
        [XmlEnumAttribute("User")]
        [Description("User")]
        User = 1,

        /// <summary>
        /// Means the AgentType is of role type (used for security reasons).
        /// </summary>
        [XmlEnumAttribute("Role")]
        [Description("Role")]
        Role = 2,

        /// <summary>
        /// Means the AgentType is of external agent type. (Used by HwRuntime to indicate external modes. this is behavior specific.)
        /// </summary>
        ExternalAgent = 3,

        /// <summary>
        /// Means the AgentType is of automatic (system) type.
        /// </summary>
        [XmlEnumAttribute("System")]
        [Description("System")]
        System = 4,
    }
}
