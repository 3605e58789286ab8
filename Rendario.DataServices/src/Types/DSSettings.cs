using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Only purpose is to abstract the serialization/deserialization of this class
    /// from DSAgentSettings.
    /// </summary>
    [Serializable()]
    public class DSSettings
    {
        [XmlAttribute()]
        public SoftwareType ApplicationScope { get; set; }
        /// <summary>
        /// The XmlSerializer ShouldSerialize pattern: an ApplicationScope value outside the enum
        /// leaves out the attribute instead of writing a number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeApplicationScope()
        {
            return Enum.IsDefined(typeof(SoftwareType), this.ApplicationScope);
        }

        private WebSettings _webSettings;
        /// <summary>
        /// Settings used for the web client.
        /// </summary>
        [XmlElement("RendarioViewer")]
        public WebSettings WebSettings
        {
            // The getter creates an instance on demand, so ShouldSerializeWebSettings looks at the
            // field to avoid writing an element that was never used.
            get => _webSettings ?? (_webSettings = new WebSettings());

            set => _webSettings = value;
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeWebSettings()
        {
            return (_webSettings != null && _webSettings.ShouldSerializeClass());
        }

        [XmlIgnore()]
        readonly StringCollection _propertiesToDelete = new StringCollection();
        public void DeleteProperty(string propertyName)
        {
            // Names are kept once each, so asking again to delete the same property leaves the
            // list unchanged.
            if (_propertiesToDelete.Contains(propertyName))
            {
                return;
            }
            _propertiesToDelete.Add(propertyName);
        }

        static XmlSerializer _serializer;
        static XmlSerializer serializer
        {
            get
            {
                if (_serializer == null)
                {
                    // DSAgentSettings is passed as an extra type so that the one serializer can
                    // write and read the derived agent settings as well.
                    _serializer = new XmlSerializer(typeof(DSSettings), new[] { typeof(DSAgentSettings) });
                }
                return _serializer;
            }
        }

        /// <summary>
        /// Each marked property element in the serialized XML is swapped for an empty element with
        /// delete="true", which tells the reader to remove the value.
        /// </summary>
        string processPropertiesToDelete(string xml)
        {
            if (_propertiesToDelete.Count == 0)
            {
                return xml;
            }
            foreach (string outerPropertyName in _propertiesToDelete)
            {
            
                //from http://stackoverflow.com/questions/36674879/regex-for-xml-starttag-value-endtag/36675857#36675857
                //This may not be an exhaustive regex for an XML NamePattern.
                //The inner class I used is specifically for finding property names we might not otherwise serialize,
                //which for F.A.C.S. is limited to an ordinal, a class name (which might incorporate '-' and '_',
                //but not much beyond that), a value (WebSettings supports string now, so you could
                //have spaces, but it's pretty unlikely we'll have spaces and special characters),
                //or a single whitespace element.
                string propertyRegexPattern = $"(<{outerPropertyName}[^>]*>[^<]*</{outerPropertyName}>)|(<{outerPropertyName}[^/]*/>)|(<{outerPropertyName}[^>]*>(\\s*<[^>]*>[^<]*</[^>]*>\\s*)*</{outerPropertyName}>)";
                // The name goes into the pattern without escaping, so it should be a plain XML
                // element name.
                string replaceWith = $"<{outerPropertyName} delete=\"true\" />";
                Regex reg = new Regex(propertyRegexPattern);
                xml = reg.Replace(xml, replaceWith);
            }
            return xml;
        }

        public string Serialize()
        {
            StreamReader reader = null;
            MemoryStream stream = null;
            try
            {
                stream = serializeToStream();
                reader = new StreamReader(stream);
                return processPropertiesToDelete(reader.ReadToEnd());
            }
            finally
            {
                reader?.Dispose();
                stream?.Dispose();
            }
        }

        /// <summary>
        /// Serialize an object and produce an out parameter with an exception if one occurred.
        /// </summary>
        /// <param name="exception">Exception thrown during serialization</param>
        /// <returns>Serialized string,  or empty string if an exception occurred</returns>
        public string Serialize(out Exception exception)
        {
            string returnString = string.Empty;
            exception = null;
            try
            {
                returnString = Serialize();
            }
            catch (Exception ex)
            {
                exception = ex;
                returnString = string.Empty;
            }
            return returnString;
        }

        MemoryStream serializeToStream()
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix and namespace stop the default xsi and xsd declarations from being
            // written on the root.
            ns.Add(string.Empty, string.Empty);

            MemoryStream stream = new MemoryStream();
            serializer.Serialize(stream, this, ns);
            // The stream is rewound so that the reader starts at the first byte of the XML.
            stream.Seek(0, SeekOrigin.Begin);

            return stream;
        }

        public static bool Deserialize(string xml, out DSSettings obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string xml, out DSSettings obj)
        {
            // This overload drops the exception and reports failure only as false, with obj left
            // null.
            return Deserialize(xml, out obj, out Exception ex);
        }

        public static DSSettings Deserialize(string xml)
        {
            StringReader stream = null;
            try
            {
                stream = new StringReader(xml);
                return (DSSettings)serializer.Deserialize(XmlReader.Create(stream));
            }
            finally
            {
                stream?.Dispose();
            }
        }
    }

    /// <summary>
    /// Agent Settings
    /// </summary>
    [Serializable()]
    public class DSAgentSettings : DSSettings
    {
        /// <summary>
        /// Person agent ID from the database.
        /// </summary>
        [XmlAttribute()]
        public long AgentID { get; set; }
    }
}
