/*
 * Drilldown kinds, where each member's XML name and Description text equal the member name.
 */
#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;

#endregion

namespace Rendario.DataServices.Types
{
    public enum DrilldownType : int
    {
        /// <summary>
        /// Unknown has no XmlEnum attribute, but XmlSerializer falls back to the member name, so
        /// its XML text is still Unknown.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Tells system to set DrilldownType to JobName.
        /// </summary>        
        [XmlEnumAttribute("JobName")]
        [Description("JobName")]
        JobName = 1,
        
        [XmlEnumAttribute("GridID")]
        [Description("GridID")]
        GridID = 2,
        
        [XmlEnumAttribute("Label")]
        [Description("Label")]
        Label = 3,
        
        [XmlEnumAttribute("RecipeName")]
        [Description("RecipeName")]
        RecipeName = 4
    }
}
