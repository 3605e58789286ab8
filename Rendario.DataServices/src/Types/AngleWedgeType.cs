#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The XmlEnum names are the wire format for serialized XML. Renaming a member without keeping
    /// its XmlEnum text would change that format.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum AngleWedgeType : int
    {
        /// <summary>
        /// Used to tell system AngleWedgeType hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Means the AngleWedgeType is of inner wedge type.
        /// </summary>
        [XmlEnumAttribute("Inner")]
        [Description("Inner")]
        Inner = 1,

        /// <summary>
        /// Means the AngleWedgeType is of outer wedge type.
        /// </summary>
        [XmlEnumAttribute("Outer")]
        [Description("Outer")]
        Outer = 2
    }
}
