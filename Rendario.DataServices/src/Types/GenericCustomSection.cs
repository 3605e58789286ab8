using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A custom section of an element as the service returns it, whatever its scope. Sections of
    /// a known scope convert to their typed form, such as WaferLamellaWorkflowCustomSection.
    /// </summary>
    [DataContract]
    public class GenericCustomSection : IElementCustomSection
    {
        [Browsable(false)]
        [DataMember]
        public DSID ElementID { get; set; }

        [DataMember]
        public string ScopeName { get; set; }

        [DataMember]
        public XElement Xml { get; set; }

        /// <summary>
        /// Returns content of node as string
        /// </summary>
        public string GetInnerXmlAsString()
        {
            return string.Concat(Xml.Nodes());
        }
    }
}
