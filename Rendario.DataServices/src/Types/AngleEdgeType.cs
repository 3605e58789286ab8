#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Begin and End are stored as 1 and 2, and 0 means unset. Only the XmlEnum text appears in
    /// serialized XML.
    /// </summary>
    [DbType(PgSqlDbType.Integer)]
    public enum AngleEdgeType : int
    {
        /// <summary>
        /// Used to tell system AngleEdgeType hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Means the AngleEdgeType is the beginning edge.
        /// </summary>
        [XmlEnumAttribute("Begin")]
        [Description("Begin")]
        Begin = 1,

        /// <summary>
        /// Means the AngleEdgeType is the end edge.
        /// </summary>
        [XmlEnumAttribute("End")]
        [Description("End")]
        End = 2
    }
}
