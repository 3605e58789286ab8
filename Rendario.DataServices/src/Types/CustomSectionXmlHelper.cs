using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// XML helpers for the workflow custom sections.
    /// </summary>
    internal static class CustomSectionXmlHelper
    {
        private static readonly XmlSerializer WorkflowActivitySerializer = new XmlSerializer(typeof(CustomSectionWorkflowActivity));
        private static readonly XmlSerializer RelatedFileSerializer = new XmlSerializer(typeof(CustomSectionRelatedFile));

        /// <summary>
        /// The Activity element as text, without an XML declaration or namespace declarations.
        /// </summary>
        internal static string ToWorkflowXml(CustomSectionWorkflowActivity activity)
        {
            return toXml(WorkflowActivitySerializer, activity);
        }

        /// <summary>
        /// The File element as text, without an XML declaration or namespace declarations.
        /// </summary>
        internal static string ToWorkflowXml(CustomSectionRelatedFile file)
        {
            return toXml(RelatedFileSerializer, file);
        }

        /// <summary>
        /// Returns the first direct child of parent with the given name, adding an empty one when
        /// there is none.
        /// </summary>
        internal static XElement GetOrCreateChildElement(XElement parent, string elementName)
        {
            XElement child = parent.Elements(elementName).FirstOrDefault();
            if (child == null)
            {
                child = new XElement(elementName);
                parent.Add(child);
            }
            return child;
        }

        /// <summary>
        /// Sets the text of the first direct child of parent with the given name, adding the child
        /// when there is none. A null value leaves the element empty.
        /// </summary>
        internal static XElement UpdateOrCreateChildElement(XElement parent, string elementName, string value)
        {
            XElement child = GetOrCreateChildElement(parent, elementName);
            child.Value = value ?? string.Empty;
            return child;
        }

        private static string toXml(XmlSerializer serializer, object value)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            var xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (var sw = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(sw, xmlWriterSettings))
                {
                    serializer.Serialize(xmlWriter, value, ns);
                }
                return sw.ToString();
            }
        }
    }
}
