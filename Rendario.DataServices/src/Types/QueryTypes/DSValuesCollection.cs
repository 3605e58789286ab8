using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// A list of values that a DSCollectionParameter argument carries as one XML string.
    /// </summary>
    public class DSValuesCollection<T> : List<T> where T : DSValuesCollectionItem
    {
        private static readonly XmlSerializer ListSerializer = new XmlSerializer(typeof(List<T>));

        /// <summary>
        /// The items as XmlSerializer writes a List of T, without an XML declaration or namespace
        /// declarations; null when the collection is empty.
        /// </summary>
        public string ToXml()
        {
            if (Count == 0)
                return null;

            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            var xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (var sw = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(sw, xmlWriterSettings))
                {
                    ListSerializer.Serialize(xmlWriter, new List<T>(this), ns);
                }
                return sw.ToString();
            }
        }
    }
}
