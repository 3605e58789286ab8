#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// These integers are persisted, so Photon (3) must stay after Ion (2), and any new beam type
    /// must take the next unused number.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum BeamType : int
    {
        /// <summary>
        /// Means the BeamType hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Means the BeamType represents an electron beam.
        /// </summary>
        [XmlEnumAttribute("Electron")]
        [Description("Electron")]
        Electron = 1,

        /// <summary>
        /// Means the BeamType represents an ion beam.
        /// </summary>
        [XmlEnumAttribute("Ion")]
        [Description("Ion")]
        Ion = 2,
        /// <summary>
        /// Means the BeamType represents an optical beam (usually marker beam only).
        /// </summary>
        [XmlEnumAttribute("Photon")]
        [Description("Photon")]
        Photon = 3

    }
}
