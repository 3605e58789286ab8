/*
 * Represents a whole data-services package (client, server, package content and schema) and
 * converts it to and from XML under the DSPackage root element. All conversion goes through one
 * shared XmlSerializer created on first use. Serialize writes into a memory stream and reads the
 * text back, SaveToFile writes that text to disk, and LoadFromFile reads a file and passes its
 * text to Deserialize. Each Deserialize overload first rewrites packages that use the older 2012/0
 * namespace. If deserialization still fails, the DSService Version attribute in the XML is
 * compared with the running assembly's version to choose the error message, and the overloads with
 * out parameters report exceptions instead of throwing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
// ReSharper disable RedundantUsingDirective
// ReSharper restore RedundantUsingDirective

namespace Rendario.DataServices.Types
{
    [Serializable]
    [DataContract]
    [XmlRoot("DSPackage", Namespace = "http://schemas.rendario.example/DataServices/DSPackage", IsNullable = false)]
    public class DSPackageInfo : IEquatable<DSPackageInfo>
    {
        private DSPackageContentInfo _dSPackageContentInfo;
        /// <summary>
        /// Written as the value of the xsd namespace prefix in serialized output.
        /// </summary>
        private const string XsdFileName = "RendarioDataServicesPackage_201907.xsd";
        private const string DSServiceXMLTagName = "DSService";
        private const string DSServiceVersionXMLAttributeName = "Version";
        /// <summary>
        /// Shared by every instance; the serializer property creates it on first use and reuses it
        /// afterwards.
        /// </summary>
        private static XmlSerializer _serializer;


        public DSPackageInfo()
        {
            // Each part starts as a default instance, so equality and serialization never meet a
            // null part; the ShouldSerialize methods leave out any part still equal to a new
            // default instance.
            Client = new ClientInfo();
            Server = new ServerInfo();
            DSPackageContent = new DSPackageContentInfo();
        }


        [DataMember]
        public ClientInfo Client { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeClient()
        {
            return Client != new ClientInfo();
        }


        [DataMember]
        public ServerInfo Server { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeServer()
        {
            return Server != new ServerInfo();
        }



        [DataMember]
        [XmlElement("PackageContent")]
        public DSPackageContentInfo DSPackageContent
        {
            // When the field is null, the getter returns a new default content object without
            // storing it, so callers never get null but changes made to that object are lost.
            get { return _dSPackageContentInfo ?? new DSPackageContentInfo(); }
            set { _dSPackageContentInfo = value; }
        }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDSPackageContent()
        {
            // Uses DSPackageContentInfo equality, so content with the Unknown kind and empty lists
            // is left out of the XML.
            return DSPackageContent != new DSPackageContentInfo();
        }


        [DataMember]
        [XmlElement("PackageSchema")]
        public PackageSchemaInfo PackageSchema { get; set; }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePackageSchemaInfo()
        {
            return PackageSchema != new PackageSchemaInfo();
        }
        
        
        public static bool operator == (DSPackageInfo x, DSPackageInfo y)
        {
            // If both are null, or both are same instance, return true.

            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // If one is null, but not both, return false.

            if (((object)x == null) || ((object)y == null))
            {
                return false;
            }

            return x.Equals(y);
        }


        public static bool operator != (DSPackageInfo x, DSPackageInfo y)
        {
            return !(x == y);
        }


        /// <summary>
        /// Compares client, content and server with their == operators; PackageSchema is not
        /// compared.
        /// </summary>
        public bool Equals(DSPackageInfo compareTo)
        {
            if (compareTo == null) return false;
            if (ReferenceEquals(this, compareTo)) return true;
            return Client == compareTo.Client && DSPackageContent == compareTo.DSPackageContent && Server == compareTo.Server;
        }


        public static bool IsNullOrEmpty(DSPackageInfo dsPackageInfo)
        {
            if (dsPackageInfo == null) return true;
            return dsPackageInfo == new DSPackageInfo();
        }


        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (DSPackageInfo)) return false;
            return Equals((DSPackageInfo) obj);
        }


        /// <summary>
        /// Combines the hashes of the same three parts that Equals compares, multiplying by 397
        /// between them with wrapping arithmetic.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Client != null ? Client.GetHashCode() : 0;
                hashCode = (hashCode*397) ^ (Server != null ? Server.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (DSPackageContent != null ? DSPackageContent.GetHashCode() : 0);
                return hashCode;
            }
        }


        private static XmlSerializer serializer
        {
            get { return _serializer ?? (_serializer = new XmlSerializer(typeof (DSPackageInfo))); }
        }


        /// <summary>
        /// Exceptions from serialization propagate, and the reader and stream are disposed in both
        /// cases.
        /// </summary>
        public string Serialize()
        {
            StreamReader s = null;
            MemoryStream ms = null;
            try
            {
                ms = serializeToStream();
                s = new StreamReader(ms);
                return s.ReadToEnd();
            }
            finally
            {
                if (s != null) s.Dispose();
                if (ms != null) ms.Dispose();
            }
        }

        /// <summary>
        /// Returns an empty string and sets exception when serialization fails, so callers have to
        /// check exception to detect failure.
        /// </summary>
        public string Serialize(out Exception exception)
        {
            string xml = string.Empty;
            exception = null;
            try
            {
                xml = Serialize();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            return xml;
        }

        private MemoryStream serializeToStream()
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Declares the xsi prefix for the standard XML Schema instance namespace and maps xsd
            // to the schema file name; these prefixes appear on the root element.
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            ns.Add("xsd", XsdFileName);

            serializer.Serialize(ms, this, ns);
            // Rewinds the stream so the caller's StreamReader reads from the start; otherwise the
            // position stays at the end and the text read back is empty.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// Only text that contains "Package/2012/0" is changed; anything else comes back as it was.
        /// In that text, Type="Uknown" becomes Type="Unknown", and the first namespace declaration
        /// found is replaced by the current default namespace.
        /// </summary>
        private static string convertDsPackageFromPriorVersion(string xml)
        {
            // Replace the namespace of 2012/0 packages with the current one
            if (xml.Contains("Package/2012/0"))
            {
                xml = xml.Replace("Type=\"Uknown\"", "Type=\"Unknown\"");
                // Matches leading whitespace, xmlns, an optional colon followed by one word
                // character, and a quoted value. The whole first match is replaced by a single
                // space and the new declaration, and Replace also changes every identical copy of
                // that text.
                MatchCollection nsMatches = Regex.Matches(xml, "\\s+xmlns\\s*(:\\w)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"");
                if (nsMatches.Count > 0)
                {
                    var nsMatch = nsMatches[0].ToString();
                    xml = xml.Replace(nsMatch, " xmlns=\"http://schemas.rendario.example/DataServices/DSPackage\"");
                }
            }
            return xml;
        }

        /// <summary>
        /// Never throws: any conversion or deserialization error returns false with the exception,
        /// and obj stays null. Deserialize(string) converts the text again.
        /// </summary>
        public static bool Deserialize(string xml, out DSPackageInfo obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                xml = convertDsPackageFromPriorVersion(xml);
                obj = Deserialize(xml);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Discards the exception; the text is converted here and again in each overload it calls.
        /// </summary>
        public static bool Deserialize(string xml, out DSPackageInfo obj)
        {
            xml = convertDsPackageFromPriorVersion(xml);
            Exception exception;
            return Deserialize(xml, out obj, out exception);
        }

        /// <summary>
        /// Any failure reaches the caller as a DSException; the catch below chooses the message.
        /// </summary>
        public static DSPackageInfo Deserialize(string xml)
        {
            StringReader sr = null;

            try
            {
                xml = convertDsPackageFromPriorVersion(xml);
                sr = new StringReader(xml);
                return (DSPackageInfo)serializer.Deserialize(XmlReader.Create (sr));
            }
            catch (Exception ex) // this process is likely to fail if the package was built with a higher version than currently is used.
            {
                // Local Package version
                try
                {
                    // The running assembly's version is the reference for deciding whether the
                    // package came from newer software.
                    Version localPackageVersion = Assembly.GetExecutingAssembly().GetName().Version;

                    // Version from the content
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external resources referenced by the text are not fetched
                    // while loading.
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);
                    Version contentPackageVersion = new Version(doc.GetElementsByTagName(DSServiceXMLTagName)[0].Attributes[DSServiceVersionXMLAttributeName].Value);

                    // Compare version and return proper message
                    if (contentPackageVersion > localPackageVersion)
                        throw new DSException(
                            string.Format("The DSPackage XML was created with a newer version of DSService ({0}) ",
                                contentPackageVersion) + ex);
                    else
                        throw new DSException("There was an error in deserialization process " + ex);
                }
                catch (Exception exv)
                {
                    // Return DSException from above
                    if (exv.GetType() == typeof(DSException))
                        throw;

                    // Return specific version checking error
                    throw new DSException("There was an error checking the version of DSService in DSPackage XML " + exv);
                }
            }
            finally
            {
                // Runs after both the return and the throw paths.
                if (sr != null)
                    sr.Dispose();
            }
        }

        /// <summary>
        /// Returns false with the exception instead of throwing.
        /// </summary>
        public bool SaveToFile(string fileName, out Exception exception)
        {
            exception = null;

            try
            {
                this.SaveToFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        
        public void SaveToFile(string fileName)
        {
            StreamWriter streamWriter = null;
            try
            {
                // Serializing before the file is opened means a serialization failure leaves any
                // existing file untouched; CreateText then creates or truncates the file, and
                // WriteLine adds a line break after the XML.
                string xml = this.Serialize();
                FileInfo fileInfo = new FileInfo(fileName);
                streamWriter = fileInfo.CreateText();
                streamWriter.WriteLine(xml);
                streamWriter.Close();
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Dispose();
            }
        }

        /// <summary>
        /// Catches errors from opening, reading and deserializing alike; obj stays null on failure.
        /// </summary>
        public static bool LoadFromFile(string fileName, out DSPackageInfo obj, out Exception exception)
        {
            exception = null;
            obj = null;

            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out DSPackageInfo obj)
        {
            Exception exception;
            return LoadFromFile(fileName, out obj, out exception);
        }

        /// <summary>
        /// FileMode.Open throws if the file does not exist, and such I/O errors are not wrapped.
        /// The file is fully read and closed before Deserialize converts and parses the text, which
        /// turns parse failures into DSException.
        /// </summary>
        public static DSPackageInfo LoadFromFile(string fileName)
        {
            FileStream fs = null;
            StreamReader sr = null;

            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                string xml = sr.ReadToEnd();
                sr.Close();
                fs.Close();

                return Rendario.DataServices.Types.DSPackageInfo.Deserialize(xml);
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();

                if (sr != null)
                    sr.Dispose();
            }
        }
    }
}
