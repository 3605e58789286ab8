using System;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Not to be confused with ElementGroup collection
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ElementGroupElement
    {
        [System.Runtime.Serialization.DataMember]
        public DSID DSID { get; set; }

        /// <summary>
        /// Type and PreviewType can only be set inside this assembly or by deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementType Type { get; internal set; }

        /// <summary>
        /// Gets the best representation of the preview of this element
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public FilePreviewType PreviewType { get; internal set; }
    }
}
