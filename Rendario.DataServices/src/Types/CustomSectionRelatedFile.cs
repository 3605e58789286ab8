using System.Xml;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A File element under RelatedFiles of a workflow custom section. The attributes and child
    /// elements are kept as they are, so an entry read from a section is written back unchanged.
    /// </summary>
    [XmlRoot("File")]
    public class CustomSectionRelatedFile
    {
        [XmlAnyAttribute]
        public XmlAttribute[] Attributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] Elements { get; set; }
    }
}
