using Rendario.DataServices.Types;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Typed view over a workflow custom section; every property reads or writes the XML held in
    /// Xml, so two instances sharing one XElement see each other's changes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WaferLamellaWorkflowCustomSection : WorkflowCustomSection
    {
        private const string StructureTypeElementName = "StructureType";
        private const string MetrologyTypeElementName = "MetrologyType";
        private const string ProcessSiteListElementName = "ProcessSiteList";
        private const string TagListElementName = "TagList";

        private const string TemGridIsFlippedElementName = "TemGridIsFlipped";
        /// <summary>
        /// The leading "//" makes the lookup match a TemGridIsFlipped element at any depth under
        /// RendarioWorkflow, while the setter only writes or finds it by element name.
        /// </summary>
        private const string TemGridIsFlippedPath = "//" + TemGridIsFlippedElementName;

        private const string GridIDPath = "//GridLocation/GridID";
        private const string GridRowPath = "//GridLocation/Row";
        private const string GridColPath = "//GridLocation/Col";

        private const string WaferLocationElementName = "WaferLocation";
        private const string WaferLocationNamePath = "//WaferLocation/Name";
        private const string WaferLocationNamePathV100 = "//WaferLocation/LocationName";
        private const string WaferLocationNameElementName = "Name";
        private const string WaferLocationNameElementNameV100 = "LocationName";

        private const string WaferLocationOffsetXPath = "//WaferLocation/OffsetX";
        private const string WaferLocationOffsetYPath = "//WaferLocation/OffsetY";
        private const string WaferLocationXPath = "//WaferLocation/X";
        private const string WaferLocationYPath = "//WaferLocation/Y";
        private const string WaferLocationRotationPath = "//WaferLocation/Rotation";

        private const string LamellaDsidElementName = "LamellaDSID";
        private const string ImageDsidElementName = "ImageDSID";
        private const string ImageNumberWithinLayerElementName = "ImageNumberWithinLayer";
        private const string CustomerEquipmentIDElementName = "CustomerEquipmentID";
        private const string LayerNumberElementName = "LayerNumber";
        private const string ImageTargetPathElementName = "ImageTargetPath";
        private const string ExpectedLayerImageCountElementName = "ExpectedLayerImageCount";
        private const string SlotNumberElementName = "SlotNumber";

        private const string ControlJobIDElementName = "ControlJobID";
        private const string ProcessJobIDElementName = "ProcessJobID";
        private const string ProcessRecipeNameElementName = "ProcessRecipeName";
        private const string ProcessRecipeLastModifiedDateTimeElementName = "ProcessRecipeLastModifiedDateTime";

        /// <summary>
        /// Cache for ImageDSID. Once it holds a non-empty value, the XML is no longer read for it
        /// and the setter refuses a different value.
        /// </summary>
        private DSID imageDsid = null;

        public override string ScopeName
        {
            get { return ElementCustomSectionScopes.RendarioWaferLamellaWorkflow; }
            // The scope is fixed by the subtype, so any attempt to assign it throws.
            set { throw new Exception("Not supported to override the ScopeName property of a defined Custom Section subtype."); }
        }

        /// <summary>
        /// Create new workflow custom section with its base Xml.
        /// </summary>
        public WaferLamellaWorkflowCustomSection()
        {
            // If we are creating a new GenericCustomSection don't have its XML yet, so create required base XML
            if (this.Xml == null)
            {
                // Instances built with an object initializer (as the implicit conversion does)
                // first get the base XML here, and then have it replaced when Xml is assigned.
                initXml();
            }
        }

        /// <summary>
        /// Initiaize application user custom section xml.
        /// </summary>
        private void initXml()
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<CustomSection scope=\"RendarioWaferLamellaWorkflow\">");
            xml.Append(Environment.NewLine);
            xml.Append("  <RendarioWorkflow Type=\"Rendario.Workflows.WaferLamellaWorkflow\" Version=\"");
            // New sections are stamped with the latest version, so WaferLocationName writes the
            // Name element rather than LocationName.
            xml.Append(WorkflowCustomSection.xmlLatestVersion);
            xml.Append("\">");
            xml.Append(Environment.NewLine);
            xml.Append("  </RendarioWorkflow>");
            xml.Append(Environment.NewLine);
            xml.Append("</CustomSection>");

            // Assigning Xml also clears the cached version, so XmlVersion is re-read from this new
            // document.
            this.Xml = XElement.Parse(xml.ToString());
        }

        public static implicit operator WaferLamellaWorkflowCustomSection(GenericCustomSection genericCustomSection)
        {
            // Shares the same XElement instead of copying it, so edits through either object
            // change the same XML.
            return new WaferLamellaWorkflowCustomSection { Xml = genericCustomSection.Xml };
        }

        /// <summary>
        /// Get/Set the Workflow Label Value that was supplied when the workflow started
        /// </summary>
        public string WaferID
        {
            get { return base.GetWorkflowLabelValue(IdentifierType.WaferID); }
            set { base.SetWorkflowLabelValue(IdentifierType.WaferID, value); }
        }

        /// <summary>
        /// Get/Set the Workflow Label Value that was supplied when the workflow started
        /// </summary>
        public string LotID
        {
            get { return base.GetWorkflowLabelValue(IdentifierType.LotID); }
            set { base.SetWorkflowLabelValue(IdentifierType.LotID, value); }
        }

        /// <summary>
        /// Get/Set the Workflow Label Value that was supplied when the workflow started
        /// </summary>
        public string SampleID
        {
            get { return base.GetWorkflowLabelValue(IdentifierType.SampleID); }
            set { base.SetWorkflowLabelValue(IdentifierType.SampleID, value); }
        }

        /// <summary>
        /// Get/Set the Workflow Label Value that was supplied when the workflow started
        /// </summary>
        public string TrackingID
        {
            get { return base.GetWorkflowLabelValue(IdentifierType.TrackingID); }
            set { base.SetWorkflowLabelValue(IdentifierType.TrackingID, value); }
        }

        /// <summary>
        /// Get/Set the Workflow Label Value that was supplied when the workflow started
        /// </summary>
        public string DieID
        {
            get { return base.GetWorkflowLabelValue(IdentifierType.DieID); }
            set { base.SetWorkflowLabelValue(IdentifierType.DieID, value); }
        }

        /// <summary>
        /// Get/Set the Workflow Label Value that was supplied when the workflow started
        /// </summary>
        public string CarrierID
        {
            get { return base.GetWorkflowLabelValue(IdentifierType.CarrierID); }
            set { base.SetWorkflowLabelValue(IdentifierType.CarrierID, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public StructureType StructureType
        {
            get { return getStructureTypeFromNodeValue(StructureTypeElementName); }
            // Only the description is stored; a null value throws here because Description is read
            // from it.
            set { SetWorkflowChildNodeValue(StructureTypeElementName, value.Description); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public StructureType MetrologyType
        {
            get { return getStructureTypeFromNodeValue(MetrologyTypeElementName); }
            set { SetWorkflowChildNodeValue(MetrologyTypeElementName, value.Description); }
        }

        private StructureType getStructureTypeFromNodeValue(string structureTypeElementName)
        {
            string description = GetWorkflowChildNodeValue(structureTypeElementName);
            if (string.IsNullOrEmpty(description))
                return null;
            // The XML holds only the description, so the ID is always -1 for a type read back here
            // and must not be taken as a database key.
            return new StructureType { Description = description, StructureTypeID = -1 };
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string ProcessSiteList
        {
            get { return GetWorkflowChildNodeValue(ProcessSiteListElementName); }
            set { SetWorkflowChildNodeValue(ProcessSiteListElementName, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string TagList
        {
            get { return GetWorkflowChildNodeValue(TagListElementName); }
            set { SetWorkflowChildNodeValue(TagListElementName, value); }
        }

        /// <summary>
        /// Gets/Sets the whether the TEM grid used for TEM lamella is flipped / mirrored.
        /// </summary>
        public bool? TemGridIsFlipped
        {
            get { return GetWorkflowSubPathNodeValue<bool?>(TemGridIsFlippedPath); }
            // Stored as "true" or "false" in lower case; a null value throws because ToString is
            // called on it.
            set { SetWorkflowChildNodeValue(TemGridIsFlippedElementName, value.ToString().ToLower()); }
        }

        /////////////////////
        // Grid accessors

        /// <summary>
        /// Gets the grid ID value.
        /// </summary>
        public string GridID
        {
            get { return GetWorkflowSubPathNodeValue(GridIDPath); }
        }

        /// <summary>
        /// Gets the grid Row value.
        /// </summary>
        public int? GridRow
        {
            get { return GetWorkflowSubPathNodeValue<int?>(GridRowPath); }
        }

        /// <summary>
        /// Gets the grid Col value.
        /// </summary>
        public int? GridCol
        {
            get { return GetWorkflowSubPathNodeValue<int?>(GridColPath); }
        }

        ////////////////////////////////////////
        // Wafer location accessors

        /// <summary>
        /// Gets/Sets the wafer location name.
        /// </summary>
        public string WaferLocationName
        {
            // Which element is read depends on the document's version; a section with no readable
            // version uses the Name path.
            get { return GetWorkflowSubPathNodeValue(XmlVersion == WorkflowCustomSection.xmlVersionV100 ? WaferLocationNamePathV100 : WaferLocationNamePath); }
            set
            {
                // The first RendarioWorkflow element anywhere in the document is used, and a
                // missing one is an error rather than being created.
                XElement rendarioWorkflowNode = Xml.Descendants(RendarioWorkflowNode).FirstOrDefault();
                if (rendarioWorkflowNode == null)
                    throw new Exception("Missing expected XML node 'RendarioWorkflow'");

                XElement waferLocationNode = CustomSectionXmlHelper.GetOrCreateChildElement(rendarioWorkflowNode, WaferLocationElementName);

                // The element name must follow the same version rule as the getter, otherwise a
                // value written here would not be read back.
                CustomSectionXmlHelper.UpdateOrCreateChildElement(waferLocationNode, 
                    XmlVersion == WorkflowCustomSection.xmlVersionV100 ? WaferLocationNameElementNameV100 : WaferLocationNameElementName, value);
            }

        }

        /// <summary>
        /// Gets the offset X coordinate value for the wafer location.
        /// </summary>
        public double? WaferLocationOffsetX
        {
            get { return GetWorkflowSubPathNodeValue<double?>(WaferLocationOffsetXPath); }
        }

        /// <summary>
        /// Gets the offset Y coordinate value for the wafer location.
        /// </summary>
        public double? WaferLocationOffsetY
        {
            get { return GetWorkflowSubPathNodeValue<double?>(WaferLocationOffsetYPath); }
        }

        /// <summary>
        /// Gets the X coordinate value for the wafer location.
        /// </summary>
        public double? WaferLocationX 
        { 
            get { return GetWorkflowSubPathNodeValue<double?>(WaferLocationXPath); }
        }

        /// <summary>
        /// Gets the Y coordinate value for the wafer location.
        /// </summary>
        public double? WaferLocationY
        {
            get { return GetWorkflowSubPathNodeValue<double?>(WaferLocationYPath); }
        }

        /// <summary>
        /// Gets the Rotation value for the wafer location. Gripper orientation.
        /// </summary>
        public double? WaferLocationRotation
        {
            get { return GetWorkflowSubPathNodeValue<double?>(WaferLocationRotationPath); }
        }

        /////////////////////////////////
        // Other workflow item accessors

        /// <summary>
        /// Gets the DSID of the extracted / lifted out lamella staged within Meta system. Each lamella (and Image) has a 
        /// distinct, internal DSID.
        /// </summary>
        public DSID LamellaDSID
        {
            get
            {
                DSID lamellaDSID;
                // A missing or unparsable value leaves the result null; a failed parse may also
                // return null, since TryParse sets result to null only for null input and
                // otherwise leaves a partly filled object that the caller does not see as null.
                DSID.TryParse(GetWorkflowSubPathNodeValue(LamellaDsidElementName), out lamellaDSID);
                return lamellaDSID;
            }
        }

        /// <summary>
        /// Gets/Sets the DSID of the image object, the live object used in the imaging software. 
        /// Immutable once set.
        /// </summary>
        public DSID ImageDSID
        {
            get
            {
                // The != here uses DSID equality, so an empty DSID counts the same as no value and
                // the XML is read again.
                if (imageDsid != default(DSID))
                    return imageDsid;
                // The parsed value is cached even when it is null or empty, but because of the
                // check above it is re-read on every later call until it holds a real id.
                DSID.TryParse(this.GetWorkflowSubPathNodeValue(ImageDsidElementName), out imageDsid);

                return imageDsid;
            }
            set
            {
                // Do not allow this property to be modified once it is set.
                if (this.ImageDSID != value)
                {
                    // The check uses the cached field, which the getter above fills from the XML,
                    // so a value that exists only in the XML also blocks a new value.
                    if (imageDsid != default(DSID))
                        throw new DSArgumentException(string.Format("cannot change the ImageDsid to a new value. current value {0}, proposed value {1}", this.ImageDSID, value));
                    imageDsid = value;
                    // A null value throws here, because ToString is called on it.
                    SetWorkflowChildNodeValue(ImageDsidElementName, imageDsid.ToString());
                }
            }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public int? ImageNumberWithinLayer
        {
            get
            {
                int tmp;
                // Missing or non-numeric text gives null rather than throwing; the same pattern is
                // used for LayerNumber, ExpectedLayerImageCount and SlotNumber.
                return int.TryParse(GetWorkflowChildNodeValue(ImageNumberWithinLayerElementName), out tmp) ? tmp : default(int?);
            }
            // Setting null writes an empty string, because ToString on an empty nullable gives "",
            // which the getter later reads back as null.
            set { SetWorkflowChildNodeValue(ImageNumberWithinLayerElementName, value.ToString()); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string CustomerEquipmentID
        {
            get { return GetWorkflowChildNodeValue(CustomerEquipmentIDElementName); }
            set { SetWorkflowChildNodeValue(CustomerEquipmentIDElementName, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public int? LayerNumber
        {
            get
            {
                int tmp;
                return int.TryParse(GetWorkflowChildNodeValue(LayerNumberElementName), out tmp) ? tmp : default(int?);
            }
            set { SetWorkflowChildNodeValue(LayerNumberElementName, value.ToString()); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string ImageTargetPath
        {
            get { return GetWorkflowChildNodeValue(ImageTargetPathElementName); }
            set { SetWorkflowChildNodeValue(ImageTargetPathElementName, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public int? ExpectedLayerImageCount
        {
            get
            {
                int tmp;
                return int.TryParse(GetWorkflowChildNodeValue(ExpectedLayerImageCountElementName), out tmp) ? tmp : default(int?);
            }
            set { SetWorkflowChildNodeValue(ExpectedLayerImageCountElementName, value.ToString()); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public int? SlotNumber
        {
            get
            {
                int tmp;
                return int.TryParse(GetWorkflowChildNodeValue(SlotNumberElementName), out tmp) ? tmp : default(int?);
            }
            set { SetWorkflowChildNodeValue(SlotNumberElementName, value.ToString()); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string ControlJobID
        {
            get { return GetWorkflowChildNodeValue(ControlJobIDElementName); }
            set { SetWorkflowChildNodeValue(ControlJobIDElementName, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string ProcessJobID
        {
            get { return GetWorkflowChildNodeValue(ProcessJobIDElementName); }
            set { SetWorkflowChildNodeValue(ProcessJobIDElementName, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public string ProcessRecipeName
        {
            get { return GetWorkflowChildNodeValue(ProcessRecipeNameElementName); }
            set { SetWorkflowChildNodeValue(ProcessRecipeNameElementName, value); }
        }

        /// <summary>
        /// Get/Set the Workflow child Node Value that was supplied when the workflow started
        /// </summary>
        public DateTimeOffset? ProcessRecipeLastModifiedDateTime
        {
            get
            {
                DateTimeOffset tmp;
                return DateTimeOffset.TryParse(GetWorkflowChildNodeValue(ProcessRecipeLastModifiedDateTimeElementName), out tmp) ? tmp : default(DateTimeOffset?);
            }
            // "zzz" gives the offset as "+hh:mm"; the repeated z's give that offset again, so the
            // text can come out as for example "2020-01-02T03:04:05+01:00+01:00+01:00" and may not
            // parse back through the getter.
            set { SetWorkflowChildNodeValue(ProcessRecipeLastModifiedDateTimeElementName, value.HasValue ? value.Value.ToString("yyyy-MM-ddTHH:mm:sszzzzzzz") : null); }
        }

        /////////////////////
        // Helper Accessors

        /// <summary>
        /// Gets the StructureTypeDescription.
        /// </summary>
        public string StructureTypeDescription
        {
            // StructureType is parsed twice here, and each call builds a new object from the XML.
            get { return (StructureType == null) ? null : StructureType.Description; }
        }

        /// <summary>
        /// Gets the MetrologyTypeDescription.
        /// </summary>
        public string MetrologyTypeDescription
        {
            get { return (MetrologyType == null) ? null : MetrologyType.Description; }
        }

    }
}
