#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid ElementTypes.
    /// </summary>
    public enum ElementType : int
    {
        /// <summary>
        /// Used to tell the system the type hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Tells system to set ElementType type to Item.
        /// </summary>
        [XmlEnumAttribute("Item")]
        [Description("Item")]
        Item = 1,

        /// <summary>
        /// Tells system to set ElementType type to Agent.
        /// </summary>
        [XmlEnumAttribute("Agent")]
        [Description("Agent")]
        Agent = 2,

        /// <summary>
        /// Element internal identifier for Software Instance
        /// </summary>
        [XmlEnumAttribute("SoftwareInstance")]
        SoftwareInstance = 3,

        /// <summary>
        /// Element internal identifier for Activity
        /// </summary>
        [XmlEnumAttribute("Activity")]
        Activity = 4,

        /// <summary>
        /// Tells system to set ElementType type to ActivityExecution.
        /// </summary>
        [XmlEnumAttribute("ActivityExecution")]
        ActivityExecution = 5,

        /// <summary>
        /// Tells system to set ElementType type to File.
        /// </summary>
        [XmlEnumAttribute("File")]
        File = 6,

        /// <summary>
        /// Tells system to set ElementType type to Comment.
        /// </summary>
        [XmlEnumAttribute("Comment")]
        Comment = 7,

        /// <summary>
        /// Element internal identifier for Computer
        /// </summary>
        [XmlEnumAttribute("Computer")]
        Computer = 8,

        /// <summary>
        /// Element internal identifier for Activity Version
        /// </summary>
        [XmlEnumAttribute("ActivityVersion")]
        ActivityVersion = 10,

        /// <summary>
        /// Element internal identifier for Metadata
        /// </summary>
        [XmlEnumAttribute("Metadata")]
        Metadata = 11,

        /// <summary>
        /// Element internal identifier for Query
        /// </summary>
        [XmlEnumAttribute("Query")]
        Query = 12,

        /// <summary>
        /// Element internal identifier for Site List
        /// </summary>
        [XmlEnumAttribute("SiteList")]
        SiteList = 13,

        /// <summary>
        /// Element internal identifier for Property Set
        /// </summary>
        [XmlEnumAttribute("PropertySet")]
        PropertySet = 14,

        /// <summary>
        /// Element internal identifier for Sample Map
        /// </summary>
        [XmlEnumAttribute("SampleMap")]
        SampleMap = 15,

        /// <summary>
        /// Element internal identifier for Element Group
        /// </summary>
        [XmlEnumAttribute("ElementGroup")]
        ElementGroup = 16,
         
        /// <summary>
        /// Element internal identifier for Instrument
        /// </summary>
        [XmlEnumAttribute("Instrument")]
        Instrument = 17,

        /// <summary>
        /// Element internal identifier for Software
        /// </summary>
        [XmlEnumAttribute("Software")]
        Software = 18,

        /// <summary>
        /// Element internal identifier for File Revision
        /// </summary>
        [XmlEnumAttribute("FileRevision")]
        FileRevision = 19,
    }
}
