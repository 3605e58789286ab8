/*
 * Defines XML-serialized web display settings and the data-contract argument objects passed to
 * service methods. For WebSettings, XmlSerializer calls the ShouldSerializeX methods to decide
 * which elements it writes. ShouldSerializeClass uses reflection to ask those same methods whether
 * any element would be written. MethodArgs is the base for every argument class, and its KnownType
 * list lets DataContractSerializer accept any of the listed subclasses where a MethodArgs is
 * declared. Each subclass adds only the fields for its own call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Nested settings object whose elements are written only when their ShouldSerialize companion
    /// returns true.
    /// </summary>
    [Serializable]
    public class WebSettings
    {
        [XmlElement]
        public SupportedThumbnailClickAction ThumbnailClickAction { get; set; }

        /// <summary>
        /// Hidden from IntelliSense, but still found by name by XmlSerializer and by
        /// ShouldSerializeClass.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeThumbnailClickAction()
        {
            // The property's default value is 0, which is Preview, so Preview is written unless
            // changed. A value cast from an undefined integer such as 7 makes IsDefined false, so
            // the element is left out.
            return Enum.IsDefined(ThumbnailClickAction.GetType(), ThumbnailClickAction);
        }

        [XmlElement]
        public int DefaultAPMChartPoints { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDefaultAPMChartPoints()
        {
            // Only positive counts are written. For example, 0, -5 and Int32.MinValue are all
            // omitted.
            return !DefaultAPMChartPoints.Equals(Int32.MinValue) && DefaultAPMChartPoints > 0;
        }

        [XmlElement]
        public int DefaultDaysToDisplayOnHomePage { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDefaultDaysToDisplayOnHomePage()
        {
            // Only Int32.MinValue is treated as unset here, so 0 and negative day counts are still
            // written.
            return !DefaultDaysToDisplayOnHomePage.Equals(Int32.MinValue);
        }

        [XmlElement]
        public bool ExpandImageGroupsByDefault { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeExpandImageGroupsByDefault()
        {
            // Written every time, so a false value is stored explicitly rather than left to the
            // reader's default.
            return true;
        }

        [XmlElement]
        public bool APMDetailsRequiresAdmin { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAPMDetailsRequiresAdmin()
        {
            return true;
        }

        [XmlElement]
        public bool ShowDurationOnToolReadinessDashboard { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeShowDurationOnToolReadinessDashboard()
        {
            return true;
        }

        /// <summary>
        /// Each string is written as a PropertyTypeName child inside the array element. There is no
        /// ShouldSerialize method for it, so ShouldSerializeClass does not look at it.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "PropertyTypeName", Type = typeof(string))]
        public List<string> PropertyTypesToShowOnThumbnail { get; set; }

        [XmlElement]
        public bool ExpandToolReadinessDashboardByDefault { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeExpandToolReadinessDashboardByDefault()
        {
            return true;
        }

        [XmlElement]
        public bool ShowInstanceParametersOnToolReadinessDashboard { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeShowInstanceParametersOnToolReadinessDashboard()
        {
            return true;
        }

        [XmlElement]
        public bool AllowMetrologyLengthsToDisplayInAngstroms { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAllowMetrologyLengthsToDisplayInAngstroms()
        {
            return true;
        }

        [XmlElement]
        public bool UseDefaultSettings { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeUseDefaultSettings()
        {
            return true;
        }

        /// <summary>
        /// Returns true if any public ShouldSerialize method on the runtime type returns true.
        /// Several of the methods above return true without condition, so on this class the result
        /// is true unless a subclass overrides all of them.
        /// </summary>
        internal bool ShouldSerializeClass()
        {
            // GetMethods() returns only public methods, including overrides declared by a
            // subclass. Because this method is internal, it is not in the list.
            var allPropertiesMethods = GetType().GetMethods();
            var found = false;
            foreach (var methodInfo in allPropertiesMethods)
            {
                // Matches any public method whose name contains the substring, not only exact
                // ShouldSerialize prefixes. The name check skips this method if it ever became
                // public.
                if (methodInfo.Name.Contains("ShouldSerialize") && methodInfo.Name != MethodBase.GetCurrentMethod().Name)
                {
                    // Invoked with no arguments on this instance. The virtual methods therefore
                    // dispatch to any override.
                    found = (bool)methodInfo.Invoke(this, null);
                    // Stops at the first method that returns true, so later methods are not
                    // evaluated.
                    if (found) break;
                }
            }
            return found;
        }

        /// <summary>
        /// Stored as the member name in XML. Preview, the first member, has the value 0.
        /// </summary>
        [Serializable]
        public enum SupportedThumbnailClickAction
        {
            Preview,
            Metrology,
            DialogWindow,
            Download
        }
    }

    // Every KnownType listed here must be a data contract the serializer can resolve. A new
    // MethodArgs subclass sent through a MethodArgs-typed parameter has to be added to this list.
    [DataContract]
    [KnownType(typeof(DeleteElementMethodArgs))]
    [KnownType(typeof(DeleteSystemConfigScopeMethodArgs))]
    [KnownType(typeof(DSPackageContentInfo.DSPackageContentType))]
    [KnownType(typeof(ElementGroupMethodArgs))]
    [KnownType(typeof(GetActivityVersionsMethodArgs))]
    [KnownType(typeof(GetAgentMethodArgs))]
    [KnownType(typeof(GetComputerMethodArgs))]
    [KnownType(typeof(GetSettingsMethodArgs))]
    [KnownType(typeof(GetErrorNotificationsMethodArgs))]
    [KnownType(typeof(GetEventParmsMethodArgs))]
    [KnownType(typeof(GetConfiguredDataExtractsMethodArgs))]
    [KnownType(typeof(GetDataPurgeMethodArgs))]
    [KnownType(typeof(GetErrorNotificationForExportMethodArgs))]
    [KnownType(typeof(GetFilesThumbnailsSitesMethodArgs))]
    [KnownType(typeof(GetInstrumentsMethodArgs))]
    [KnownType(typeof(GetMetadataMethodArgs))]
    [KnownType(typeof(GetSecurableMethodArgs))]
    [KnownType(typeof(GetSecurablesMethodArgs))]
    [KnownType(typeof(GetSystemConfigMethodArgs))]
    [KnownType(typeof(ImportAlarmsMethodArgs))]
    [KnownType(typeof(ImportDsPackageMethodArgs))]
    [KnownType(typeof(ImportEventParmsMethodArgs))]
    [KnownType(typeof(UpdateInstrumentMethodArgs))]
    [KnownType(typeof(SaveElementPropertiesMethodArgs))]
    [KnownType(typeof(SaveFileMethodArgs))]
    [KnownType(typeof(SaveInstrumentEventsMethodArgs))]
    [KnownType(typeof(SaveItemMethodArgs))]
    [KnownType(typeof(SaveMetadataMethodArgs))]
    [KnownType(typeof(SaveMetrologySessionMethodArgs))]
    [KnownType(typeof(SaveSiteListMethodArgs))]
    [KnownType(typeof(SaveTemLinkXmlMethodArgs))]
    [KnownType(typeof(SearchActivityExecutionsMethodArgs))]
    [KnownType(typeof(SiteSearchMethodArgs))]
    [KnownType(typeof(ThrowDSExceptionMethodArgs))]
    [KnownType(typeof(ThumbnailMethodArgs))]
    [KnownType(typeof(GetSampleSummaryMethodArgs))]
    [KnownType(typeof(TrackingIDWorkflowMethodArgs))]
    [KnownType(typeof(GetStructureTypeMethodArgs)),
        KnownType(typeof(SaveDbMethodArgs)),
        KnownType(typeof(GetEventParmsByApertureVoltageMethodArgs)),
        KnownType(typeof(ToolReadinessMethodArgs)),
        KnownType(typeof(UseCaseVersionMethodArgs)),
        KnownType(typeof(GetEventParmsByDSIDMethodArgs)),
        KnownType(typeof(GetSpearDataMethodArgs)),
        KnownType(typeof(GetSystemConfigDateRangeMethodArgs))
    ]
    public class MethodArgs
    {
        // Shared by every subclass. The derived argument types inherit these five members.
        [DataMember] 
        public bool SuppressErrors { get; set; }
        [DataMember]
        public long? FilterByAgentID { get; set; }
        // System.Version from the using directives.
        [DataMember]
        public Version Version { get; set; }
        [DataMember]
        public string AssemblyName { get; set; }
        [DataMember]
        public string EntryAssemblyName { get; set; }
    }

    [DataContract]
    public class ElementGroupMethodArgs : MethodArgs
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DSID OwnerAgentID { get; set; }
    }
    
    [DataContract]
    public class ThumbnailMethodArgs : MethodArgs
    {
        /// <summary>
        /// Data contract deserialization does not run field initializers. A received instance whose
        /// message lacks ThumbnailSize therefore holds 0, not DsFile.DefaultThumbnailSize.
        /// </summary>
        private int _thumbnailSize = DsFile.DefaultThumbnailSize;

        [DataMember]
        public int ThumbnailSize
        {
            get { return _thumbnailSize; }
            set { _thumbnailSize = value; }
        }

        [DataMember]
        public bool IncludeMetrology { get; set; }
        [DataMember]
        public bool IncludeAnnotations { get; set; }

        /// <summary>
        /// Has no impact on the underlying image pixels - only provides scaling information (e.g. microns/pixel)
        /// </summary>
        [DataMember]
        public double PixelWidth { get; set; }

        /// <summary>
        /// Has no impact on the underlying image pixels - only provides scaling information (e.g. microns/pixel)
        /// </summary>
        [DataMember]
        public double PixelHeight { get; set; }
    }

    /// <summary>
    /// All flags default to false, which selects the most complete delete behaviour.
    /// </summary>
    [DataContract]
    public class DeleteElementMethodArgs : MethodArgs
    {
        [DataMember] 
        public bool DeleteChildRecords { get; set; }
        [DataMember]
        public bool DeleteRelatedLocations { get; set; }
        [DataMember]
        public bool SkipDeletePhysicalFiles { get; set; }
        [DataMember]
        public bool SkipDeleteThumbnailPhysicalFiles { get; set; }
        [DataMember]
        public bool IgnorePhysicalFileDeleteError { get; set; }
        [DataMember]
        public bool SuppressNonLocalFileDeleteError { get; set; }

        
    }

    [DataContract]
    public class DeleteSystemConfigScopeMethodArgs : MethodArgs
    {
        [DataMember]
        public DSID ScopeID { get; set; }
        /// <summary>
        /// WARNING: this only deletes states that start on the provided date. You cannot delete 
        /// a state in the middle of the state history (unless it was accidentally created with this
        /// specific start date time).
        /// </summary>
        [DataMember]
        public DateTimeOffset StartDateTime { get; set; }
    }

    [DataContract]
    public class GetActivityVersionsMethodArgs : MethodArgs
    {
        /// <summary>
        /// This default only applies to instances built in code, because deserialization does not
        /// call the constructor.
        /// </summary>
        public GetActivityVersionsMethodArgs()
        {
            ApplicationScope = SoftwareType.Unknown;
        }

        [DataMember]
        public SoftwareType ApplicationScope { get; set; }
        [DataMember]
        public string ActivityUniqueName { get; set; }
    }

    [DataContract]
    public class GetAgentMethodArgs : MethodArgs
    {
        [DataMember]
        public string LoginName { get; set; }
    }        

    [DataContract]
    public class GetComputerMethodArgs : MethodArgs
    {
        [DataMember]
        public string NetworkName { get; set; }
    }

    [DataContract]
    public class GetSettingsMethodArgs : MethodArgs
    {
        [DataMember]
        public DSID AgentID { get; set; }
        /// <summary>
        /// Nullable, so null can be told apart from every SoftwareType value, including Unknown.
        /// </summary>
        [DataMember]
        public SoftwareType? SoftwareType { get; set; }
    }
}
