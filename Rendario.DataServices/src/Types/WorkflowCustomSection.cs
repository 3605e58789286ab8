using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// KnownType lets DataContract serialization carry the concrete subtype through this abstract
    /// base.
    /// </summary>
    [KnownType(typeof(WaferLamellaWorkflowCustomSection))]
    [DataContract]
    public abstract class WorkflowCustomSection : IElementCustomSection
    {
        internal const string RendarioWorkflowNode = "RendarioWorkflow";
        private const string WorkflowActivitiesNode = "WorkflowActivities";
        private const string RelatedFilesNode = "RelatedFiles";
        private const string ActivityNode = "Activity";
        private const string LabelsNode = "Labels";
        private const string LabelNode = "Label";
        private const string TypeAttributeName = "Type";
        private const string ValueAttributeName = "Value";
        private const string RelatedFilesPath = "//RelatedFiles/File";

        private XElement _xml;
        private const string WorkflowNodePath = "//" + RendarioWorkflowNode;
        /// <summary>
        /// A version equal to this one switches WaferLocationName to the LocationName element.
        /// </summary>
        internal static Version xmlVersionV100 = new Version(1, 0, 0, 0);

        /// <summary>
        /// v1.0.1 is the current latest XML version recognized by software
        /// NOTE v1.0.0 was used for early version beta testers
        /// </summary>
        internal static Version xmlLatestVersion = new Version(1, 0, 1, 0);

        private const string VersionAttributeName = "Version";
        private const string VersionAttributeNameV100 = "version";
        private Version _xmlVersion;
        private List<CustomSectionWorkflowActivity> _workflowActivities;
        private List<CustomSectionRelatedFile> _relatedFiles;

        /// <summary>
        /// Gets the scope name of the workflow custom section.
        /// Scope name provides XML node encapsulation to support extensibility and versioning within the same custom section type.
        /// </summary>
        [DataMember]
        public abstract string ScopeName { get; set; }

        [Browsable(false)]
        [DataMember]
        public DSID ElementID { get; set; }

        [DataMember]
        public XElement Xml
        {
            get { return _xml; }
            // Any cached version belongs to the old document, so replacing the XML drops it; the
            // activity and file caches are dropped too.
            set { _xml = value; _xmlVersion = null; _workflowActivities = null; _relatedFiles = null; }
        }

        /// <summary>
        /// Returns content of node as string
        /// </summary>
        /// <returns></returns>
        public string GetInnerXmlAsString()
        {
            // Concatenates the child nodes' XML text, without the CustomSection wrapper element
            // itself.
            return string.Concat(this.Xml.Nodes());
        }

        /// <summary>
        /// Read-Only value for the workflow xml schema version
        /// NOTE v1.0.0 was used for early version beta testers
        /// o NULL returned if it is unknown. 
        /// o 1.0.0.0 -indicates the version when version 'version' attribute was first tagged from results
        ///</summary>
        public Version XmlVersion
        {
            get
            {
                // If we cached the version of the XML and the name spaces that it contained, then do not need to calculate again
                if (null != _xmlVersion) return _xmlVersion;

                // Otherwise cache these values after successfully extracting for future fast access
                XElement workflowNode = Xml.XPathSelectElement(WorkflowNodePath);
                if (null == workflowNode)
                    return null;

                // Both "Version" and the lower-case "version" spelling are accepted, with
                // "Version" taking priority.
                XAttribute versionAttribute = workflowNode.Attribute(VersionAttributeName) ?? workflowNode.Attribute(VersionAttributeNameV100);
                if (null == versionAttribute)
                    return null;

                Version version;
                // An unparsable attribute leaves version null; since null is not cached, it is
                // parsed again on every call.
                Version.TryParse(versionAttribute.Value, out version);
                _xmlVersion = version;

                return version;
            }
        }

        /// <summary>
        /// Appends the given workflow activity to the workflow custom section
        /// </summary>
        /// <param name="activity"></param>
        public void AppendWorkflowActivity(CustomSectionWorkflowActivity activity)
        {
            // Activities are added under the first WorkflowActivities element found anywhere in
            // the document, which is created if missing.
            XElement activities = this.getOrCreateWorkflowChildElement(WorkflowActivitiesNode);
            activities.Add(XElement.Parse(CustomSectionXmlHelper.ToWorkflowXml(activity)));
            // Drops the cached list so the next read includes the new entry; adding to the list
            // returned earlier does not change the XML.
            _workflowActivities = null; // force re-index next time call is made
        }

        private XElement getOrCreateWorkflowChildElement(string nodeName)
        {
            // Descendants searches the whole document, not only direct children of
            // RendarioWorkflow.
            XElement childElement = this.Xml.Descendants(nodeName).FirstOrDefault();
            if (childElement == null)
            {
                childElement = this.CreateWorkflowChildElement(nodeName);
            }

            if (childElement == null)
            {
                throw new Exception(string.Format("Unable to add {0} node as expected", nodeName));
            }

            return childElement;
        }

        /// <summary>
        /// Gets the of workflow activities list
        /// </summary>
        public List<CustomSectionWorkflowActivity> WorkflowActivities
        {
            get
            {
                if (_workflowActivities != null) return _workflowActivities;

                _workflowActivities = new List<CustomSectionWorkflowActivity>();
                // Matches Activity elements at any depth, not only those under WorkflowActivities.
                IEnumerable<XElement> activities = this.Xml.XPathSelectElements("//Activity");

                XmlSerializer ser = new XmlSerializer(typeof(CustomSectionWorkflowActivity));
                foreach (XElement activityNode in activities)
                {
                    using (XmlReader r = activityNode.CreateReader())
                    {
                        // An element that does not deserialize throws here, and the partly filled
                        // list is kept as the cache.
                        CustomSectionWorkflowActivity workflowActivity = (CustomSectionWorkflowActivity)ser.Deserialize(r);
                        this._workflowActivities.Add(workflowActivity);
                    }
                }

                return _workflowActivities;
            }
        }

        /// <summary>
        /// Appends the given custom section related file element to the workflow custom section
        /// </summary>
        /// <param name="file"></param>
        public void AppendRelatedFile(CustomSectionRelatedFile file)
        {
            XElement relatedFiles = this.getOrCreateWorkflowChildElement(RelatedFilesNode);
            relatedFiles.Add(XElement.Parse(CustomSectionXmlHelper.ToWorkflowXml(file)));
            _relatedFiles = null; // force re-index next time call is made
        }

        /// <summary>
        /// Gets the list of related files custom section elents
        /// </summary>
        public List<CustomSectionRelatedFile> RelatedFiles
        {
            get
            {
                if (_relatedFiles != null) return _relatedFiles;

                _relatedFiles = new List<CustomSectionRelatedFile>();
                // Only File elements under a RelatedFiles parent are read, at any depth.
                IEnumerable<XElement> fileElements = this.Xml.XPathSelectElements(RelatedFilesPath);

                XmlSerializer ser = new XmlSerializer(typeof(CustomSectionRelatedFile));
                foreach (XElement fileElement in fileElements)
                {
                    using (XmlReader r = fileElement.CreateReader())
                    {
                        CustomSectionRelatedFile relatedFile = (CustomSectionRelatedFile)ser.Deserialize(r);
                        this._relatedFiles.Add(relatedFile);
                    }
                }

                return _relatedFiles;
            }
        }

        /// <summary>
        /// Helper method to create xml node.  See CustomSectionXmlHelper.createXmlNode.
        /// </summary>
        public XElement CreateWorkflowChildElement(string elementName, string elementContentString = null)
        {

            XElement workflowNode = Xml.Descendants(RendarioWorkflowNode).FirstOrDefault();
            if (workflowNode == null)
                throw new Exception("Missing expected XML node 'RendarioWorkflow'");

            // Empty content takes the get-or-create path, so an empty string is never written as a
            // value here.
            if (!string.IsNullOrEmpty(elementContentString))
                return CustomSectionXmlHelper.UpdateOrCreateChildElement(workflowNode, elementName, elementContentString);
            
            return CustomSectionXmlHelper.GetOrCreateChildElement(workflowNode, elementName);
        }

        public string GetWorkflowChildNodeValue(string nodeName)
        {
            XElement node = getWorkflowChildNode(nodeName);
            if (node == null)
                return null;
            return node.Value;
        }

        public void SetWorkflowChildNodeValue(string nodeName, string value)
        {
            XElement nodeMatch = getWorkflowChildNode(nodeName);
            if (nodeMatch != null)
            {
                // Assigning Value replaces all child content with the text; null is passed
                // straight to XElement.Value.
                nodeMatch.Value = value;
            }
            else
            {
                CreateWorkflowChildElement(nodeName, value);
            }
        }

        private XElement getWorkflowChildNode(string nodeName)
        {
            XElement rendarioWorkflowNode = Xml.Descendants(RendarioWorkflowNode).FirstOrDefault();
            if (rendarioWorkflowNode == null)
                return null;
            // Finds the first element with that name at any depth under RendarioWorkflow, so a
            // same-named element nested elsewhere can match first.
            return rendarioWorkflowNode.Descendants(nodeName).FirstOrDefault();
        }

        /// <summary>
        /// Gets the value of the given workflow Label using the given IdentifierType (enum) to indentify the label to obtain
        /// </summary>
        /// <param name="labelType">The node identifierType value to find the label for and obtain the user value of</param>
        /// <returns>The label value of the given label type, if that label name exists, otherwise null</returns>
        /// <example>
        /// Example:     Custom Section has workflows with labels
        ///                <pre>
        ///                        &lt;Labels&gt;
        ///                        &lt;Label Type="WaferID" Value="wafer_1" /&gt;
        ///                        &lt;Label Type="DieID" Value="die_2" /&gt;
        ///                        &lt;Label Type="SomeLabel" Value="foo bar 1" /&gt;
        ///                        &lt;Label Type="AnotherLabel" Value="foo bar 2" /&gt;
        ///                        &lt;/Labels&gt;
        ///                </pre>
        ///                
        ///              Result:  Can access label value using the enumerated value
        ///                <pre>
        ///                       string waferID = GetWorkflowLabelValue(IdentifierType.WaferID);          --> returns "wafer_1"
        ///                       string dieID   = GetWorkflowLabelValue(IdentifierType.DieID);             --> returns "die_2"
        ///                       string unknown1 = GetWorkflowLabelValue(IdentifierType.UserDefined);  --> returns null
        ///                </pre>
        /// </example>
        public string GetWorkflowLabelValue(IdentifierType labelType)
        {
            XElement labelElement = getLabelElementFromType(labelType);
            // A label that exists but has no Value attribute reads as null.
            if ((labelElement != null) && labelElement.Attributes(ValueAttributeName).Any())
            {
                return labelElement.Attributes(ValueAttributeName).First().Value;
            }
            return null;
        }

        public void SetWorkflowLabelValue(IdentifierType labelType, string labelValue)
        {
            XElement labelElement = getLabelElementFromType(labelType);
            // A label without a Value attribute is not updated; a second Label of the same type is
            // added instead, and the first one still wins on reads.
            if ((labelElement != null) && labelElement.Attributes(ValueAttributeName).Any())
            {
                labelElement.Attributes(ValueAttributeName).First().Value = labelValue;
            }
            else
            {
                // The Labels element is searched for in the whole document but created under
                // RendarioWorkflow.
                XElement labelsElement = getLabelsElement() ?? CreateWorkflowChildElement(LabelsNode);
                labelsElement.Add(new XElement(LabelNode, new XAttribute(TypeAttributeName, labelType.ToString()), new XAttribute(ValueAttributeName, labelValue)));
            }
        }

        private XElement getLabelElementFromType(IdentifierType labelType)
        {
            // Labels are matched by the enum's name, so renaming an IdentifierType member stops
            // existing labels from being found.
            return this.Xml.Descendants(LabelNode).FirstOrDefault(e => e.Attributes(TypeAttributeName).Any() && e.Attributes(TypeAttributeName).First().Value == labelType.ToString());
        }

        private XElement getLabelsElement()
        {
            return this.Xml.Descendants(LabelsNode).FirstOrDefault();
        }

        internal string GetWorkflowSubPathNodeValue(string xpathExpression)
        {
            XElement workflowNode = Xml.Descendants(RendarioWorkflowNode).FirstOrDefault();
            XElement node = workflowNode != null ? workflowNode.XPathSelectElement(xpathExpression) : null;
            if (node == null)
                return null;
            return node.Value;
        }

        internal T GetWorkflowSubPathNodeValue<T>(string xpathExpression)
        {
            try
            {
                // Missing text or text the converter cannot read gives default(T), which is null
                // for the nullable types used here.
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(GetWorkflowSubPathNodeValue(xpathExpression));
            }
            catch
            {
                return default(T);
            }
        }
    }
}
