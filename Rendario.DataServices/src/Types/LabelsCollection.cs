/*
 * A List of Identifier labels with helpers keyed by IdentifierType. It converts to and from a
 * Labels XML form in which each label is a Label element carrying TypeID (the enum's integer) and
 * Value attributes. Lookups return the first label of a type. AddOrUpdate and AddLabelIfNotPresent
 * keep one label per type, but the inherited List.Add allows duplicates. Parsing uses XmlDocument
 * with its XmlResolver set to null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A collection of Identifier(s)
    /// </summary>
    public class LabelsCollection : List<Identifier>
    {
        /// <summary>
        /// These element and attribute names are used for both reading and writing, so a change
        /// here affects both directions.
        /// </summary>
        private struct AttributeNames
        {
            internal const string Label = "Label";
            internal const string typeID = "TypeID";
            internal const string value = "Value";
        }

        public LabelsCollection()
        {
        }

        /// <param name="xmlLabels"></param>
        public LabelsCollection(string xmlLabels)
        {
            // A null or empty string leaves the collection empty.
            SetFromXml(xmlLabels);
        }

        /// <summary>
        /// Gets an Identifier by its type or null if not set
        /// </summary>
        public Identifier this[IdentifierType type]
        {
            get
            {
                Identifier identifier = null;
                foreach (var l in this)
                {
                    if (l.TypeID == type)
                    {
                        identifier = l;
                        break;
                    }
                }
                return identifier;
            }
        }

        /// <summary>
        /// Returns null rather than an empty collection for null or empty input.
        /// GetElementsByTagName finds Label elements at any depth. Malformed XML throws from
        /// LoadXml, a missing TypeID or Value attribute throws on the Value access, and a
        /// non-integer TypeID throws from int.Parse.
        /// </summary>
        internal static List<Identifier> XmlToLabels(string labelsXml)
        {
            LabelsCollection labelCollection = null;
            if (!string.IsNullOrEmpty(labelsXml))
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(labelsXml);
                if (doc.HasChildNodes)
                {
                    labelCollection = new LabelsCollection();
                    var xmlNodeList = doc.GetElementsByTagName(AttributeNames.Label);
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        var type = (IdentifierType)(int.Parse(xmlNode.Attributes.GetNamedItem(AttributeNames.typeID).Value));
                        var value = xmlNode.Attributes.GetNamedItem(AttributeNames.value).Value;
                        var identifier = new Identifier(type, value);
                        labelCollection.Add(identifier);
                    }
                }
            }
            return labelCollection;
        }

        /// <summary>
        /// Appends to the labels already present without clearing them first, and follows the same
        /// parsing rules as XmlToLabels.
        /// </summary>
        internal void SetFromXml(string labelsXml)
        {
            if (string.IsNullOrEmpty(labelsXml))
                return;
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(labelsXml);
            if (doc.HasChildNodes)
            {
                var xmlNodeList = doc.GetElementsByTagName(AttributeNames.Label);
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    var type = (IdentifierType)(int.Parse(xmlNode.Attributes.GetNamedItem(AttributeNames.typeID).Value));
                    var value = xmlNode.Attributes.GetNamedItem(AttributeNames.value).Value;
                    var identifier = new Identifier(type, value);
                    Add(identifier);
                }
            }
        }

        /// <summary>
        /// Labels with a null or empty Value are skipped, so they do not survive a round trip. For
        /// example, a single label with TypeID 3 and Value A yields a Labels root with one Label
        /// child carrying those two attributes.
        /// </summary>
        internal string LabelsToXml()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Labels></Labels>");
            foreach (var l in this)
            {
                if (!string.IsNullOrEmpty(l.Value))
                {
                    addIdentifierToXMLDoc(doc, l);
                }
            }
            return doc.InnerXml;
        }

        private static void addIdentifierToXMLDoc(XmlDocument xmlDoc, Identifier identifier)
        {
            var node = xmlDoc.CreateNode(XmlNodeType.Element, AttributeNames.Label, string.Empty);
            var typeId = xmlDoc.CreateNode(XmlNodeType.Attribute, AttributeNames.typeID, string.Empty);
            typeId.Value = ((int)identifier.TypeID).ToString(DSConstants.DSCultureInfo);
            node.Attributes.SetNamedItem(typeId);

            var value = xmlDoc.CreateNode(XmlNodeType.Attribute, AttributeNames.value, string.Empty);
            value.Value = identifier.Value;
            node.Attributes.SetNamedItem(value);

            // Always true when called from LabelsToXml, because the root element is loaded before
            // any label is added.
            if (xmlDoc.DocumentElement != null)
                xmlDoc.DocumentElement.AppendChild(node);
        }

        /// <summary>
        /// A null identifier is ignored, and an existing label of the same type is left as it is.
        /// </summary>
        internal void AddLabelIfNotPresent(Identifier identifier)
        {
            if (identifier == null)
                return;
            if (this.Any(label => label.TypeID == identifier.TypeID))
            {
                return;
            }
            
            Add(identifier);
        }

        /// <summary>
        /// Add an Identifier to the label collection, or change its value if it exists
        /// </summary>
        /// <param name="labelIdentifierType">The IdentifierType</param>
        /// <param name="labelValue">The value of the label</param>
        /// <returns>true if an existing label was updated, false otherwise</returns>
        public bool AddOrUpdate(IdentifierType labelIdentifierType, string labelValue)
        {
            return AddOrUpdate(new Identifier(labelIdentifierType, labelValue));
        }

        /// <summary>
        /// Add an Identifier to the label collection, or change its value if it exists
        /// </summary>
        /// <param name="identifier">The Identifier to Add or Update</param>
        /// <returns>true if an existing label was updated, false otherwise</returns>
        public bool AddOrUpdate(Identifier identifier)
        {
            if (identifier == null)
                return false;
            if (this.Exists(label => label.TypeID == identifier.TypeID))
            {
                // Changes the Value of the first existing label of that type in place. The passed
                // Identifier instance itself is not stored.
                this[identifier.TypeID].Value = identifier.Value;
                return true;
            }
            else
            {
                this.Add(identifier);
            }
            return false;
        }

        /// <summary>
        /// Remarks- This function does not distinguish between empty labels and missing labels.
        /// </summary>
        /// <param name="identifierType"></param>
        /// <returns>The value of the label if present, else returns null.</returns>
        public string GetValueOrDefault(IdentifierType identifierType)
        {
            // Unknown always yields null, even when a label of that type exists.
            if (identifierType == IdentifierType.Unknown)
                return null;
            foreach (var label in this)
            {
                if (label.TypeID == identifierType)
                {
                    return label.Value;
                }
            }
            return null;
        }
    }
}
