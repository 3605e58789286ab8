#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for the CoordinateSystemType.
    /// </summary>
    public enum CoordinateSystemType : int
    {
        /// <summary>
        /// Used to tell system the CoordinateSystemType hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Tells system to set CoordinateSystemType to Raw value.
        /// </summary>
        Raw = 1,

        /// <summary>
        /// Tells system to set CoordinateSystemType to Mapped value.
        /// </summary>
        Mapped = 2,

        /// <summary>
        /// Tells system to set CoordinateSystemType to Holder value.
        /// </summary>
        Holder = 3,

        /// <summary>
        /// Tells system to set CoordinateSystemType to Sample value.
        /// </summary>
        Sample = 4,

        /// <summary>
        /// Tells system to set CoordinateSystemType to Integrated value.
        /// </summary>
        Integrated = 5,

        /// <summary>
        /// Tells system to set CoordinateSystemType to User value.
        /// </summary>
        User = 6,
        
        /// <summary>
        /// Tells system to set CoordinateSystemType to SampleMap value.
        /// </summary>
        SampleMap = 7,

        /// <summary>
        /// Tells system to set CoordinateSystemType to ImageRelativeDistance value.
        /// </summary>
        ImageRelativeDistance = 8
    }
}
