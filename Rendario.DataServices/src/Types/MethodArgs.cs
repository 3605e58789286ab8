/*
 * Defines the argument objects passed to data-service operations, all deriving from MethodArgs and
 * marked [DataContract] so that their [DataMember] properties and public fields are serialized.
 * Most are plain carriers. Several constructors set starting values such as Unknown categories, a
 * default exception type or an opt-out flag set to true. The two error-notification types add a
 * Validate method that throws DSArgumentException on inconsistent date, paging or day-count input;
 * no constructor or setter calls it, so its rules hold only where a caller runs it.
 * GetEventParmsMethodArgs can also be built by copying an EventParmsExportArgs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Query arguments for error notifications, filtered by instrument, error definition and either
    /// an absolute date range or a relative day count, with optional paging; call Validate before
    /// use to enforce the combination rules.
    /// </summary>
    [DataContract]
    public class GetErrorNotificationsMethodArgs : MethodArgs
    {
        [DataMember]
        public List<DSID> InstrumentIDs { get; set; }

        [DataMember]
        public DateTimeOffset StartDate { get; set; }

        [DataMember]
        public DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Relative window used instead of StartDate/EndDate; Validate accepts null or 0 through
        /// 7299, and rejects any non-zero value when either date has been set.
        /// </summary>
        [DataMember]
        public int? DaysBeforeLatest { get; set; }

        [DataMember]
        public List<int> ErrorDefinitionIDs { get; set; }

        /// <summary>
        /// Page size; it may be used on its own, but Validate requires it whenever SkipN is given.
        /// </summary>
        [DataMember]
        public int? TopN { get; set; }

        [DataMember]
        public int? SkipN { get; set; }

        /// <summary>
        /// Checks run in order and the first failure throws. Example: StartDate left at MinValue,
        /// EndDate set, DaysBeforeLatest = 5 passes the order check, then fails the "not both"
        /// check.
        /// </summary>
        public void Validate() {
            if( EndDate < StartDate ) { throw new DSArgumentException( "EndDate should be later than StartDate." ); }
            // DateTimeOffset.MinValue serves as "not set", so setting just one of the two dates is
            // enough to forbid a non-zero DaysBeforeLatest.
            if( EndDate != DateTimeOffset.MinValue || StartDate != DateTimeOffset.MinValue ) {
                if( DaysBeforeLatest != 0 && DaysBeforeLatest != null ) { throw new DSArgumentException( "Either use start/end date, or daysBeforeLast, not both." ); }
            }
            // Skipping without a page size is rejected; TopN without SkipN is allowed.
            if( SkipN != null && TopN == null ) { throw new DSArgumentException( "Must specify TopN if also using SkipN." ); }
            // 20 * 365 = 7300, so 7299 is the largest accepted value; with a null DaysBeforeLatest
            // this comparison and the next are false, so null passes both.
            if( DaysBeforeLatest >= 20 * 365 ) { throw new DSArgumentException( "Days before latest should be a reasonably small number or date-range queries should be used instead." ); }
            if( DaysBeforeLatest < 0 ) { throw new DSArgumentException( "Days before latest must be greater than or equal to 0, or not specified." ); }
        }
    }
    /// <summary>
    /// Export variant of the error-notification query: an instrument list plus a date range in
    /// which either end may be left at MinValue, but not both.
    /// </summary>
    [DataContract]
    public class GetErrorNotificationForExportMethodArgs : MethodArgs
    {
        [DataMember]
        public List<DSID> InstrumentIDs { get; set; }

        [DataMember]
        public DateTimeOffset StartDate { get; set; }

        [DataMember]
        public DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Example: StartDate set and EndDate at MinValue passes, because the order check is
        /// skipped when EndDate is unset; both at MinValue throws; both set with EndDate before
        /// StartDate throws.
        /// </summary>
        public void Validate() {
            if( EndDate != DateTimeOffset.MinValue && EndDate < StartDate ) { throw new DSArgumentException( "EndDate should be later than StartDate." ); }
            if( EndDate == DateTimeOffset.MinValue && StartDate == DateTimeOffset.MinValue ) {
                throw new DSArgumentException( "Either use start or end date." );
            }
        }
    }

    [DataContract]
    public class GetSecurableMethodArgs : MethodArgs
    {
        [DataMember]
        public string SecurableID { get; set; }

        [DataMember]
        public string IdentifyingName { get; set; }
    }

    [DataContract]
    public class GetEventParmsMethodArgs : MethodArgs
    {
        /// <summary>
        /// Exposed as a property while the remaining members are public fields; both forms are
        /// serialized because each carries [DataMember].
        /// </summary>
        [DataMember]
        public bool ForceParmSearch { get; set; }

        /// <summary>
        /// Parameterless construction leaves every other member at its type default: null lists and
        /// strings, false flags and DateTimeOffset.MinValue dates.
        /// </summary>
        public GetEventParmsMethodArgs() {
            this.ForceParmSearch = false;
        }

        [DataMember]
        public DSID InstrumentID;

        [DataMember]
        public List<DSID> InstrumentIDs;

        [DataMember]
        public List<long> ParmIDs;

        [DataMember]
        public bool PlatformLoggedOnly;

        [DataMember]
        public bool LatestOnly;

        [DataMember]
        public DateTimeOffset AsOfDate;

        [DataMember]
        public DateTimeOffset StartDate;

        [DataMember]
        public DateTimeOffset EndDate;

        [DataMember]
        public string ExportPath;

        [DataMember]
        public bool SchemaOnly;

        /// <summary>
        /// Used only for export purposes
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Instantiate from the arguments provided with a call to export event parameters
        /// </summary>
        /// <param name="exportArgs"></param>
        public GetEventParmsMethodArgs( EventParmsExportArgs exportArgs ) {
            // Copies the query members of exportArgs one by one; a null exportArgs throws
            // NullReferenceException here. ExportPath and FileName are not copied and stay null.
            // The ParmIDs and InstrumentIDs lists are assigned by reference, so both objects share
            // the same list instances.
            this.AsOfDate = exportArgs.AsOfDate;
            this.EndDate = exportArgs.EndDate;
            this.StartDate = exportArgs.StartDate;
            this.ParmIDs = exportArgs.ParmIDs;
            this.InstrumentID = exportArgs.InstrumentID;
            this.InstrumentIDs = exportArgs.InstrumentIDs;
            this.PlatformLoggedOnly = exportArgs.PlatformLoggedOnly;
            this.LatestOnly = exportArgs.LatestOnly;
            this.ForceParmSearch = exportArgs.ForceParmSearch;
            this.SchemaOnly = exportArgs.SchemaOnly;
        }
    }

    /// <summary>
    /// Adds no members of its own and inherits all of GetEventParmsMethodArgs, including
    /// ForceParmSearch = false from the base parameterless constructor; it carries its own
    /// [DataContract] because that attribute is not inherited.
    /// </summary>
    [DataContract]
    public class GetEventParmsByDSIDMethodArgs : GetEventParmsMethodArgs
    {
    }

    [DataContract]
    public class GetConfiguredDataExtractsMethodArgs : MethodArgs
    {
        /// <summary>
        /// QueryCategory starts at Unknown, and SupportedQueryTypes starts filled with every
        /// defined QueryType rather than empty.
        /// </summary>
        public GetConfiguredDataExtractsMethodArgs() {
            this.QueryCategory = QueryCategory.Unknown;
            this.SupportedQueryTypes = new List<int>();
            // Enum.GetValues returns the constants in ascending order of their values, and each
            // one is stored as its int value, so the list lists every QueryType this build
            // defines.
            foreach( var queryType in Enum.GetValues( typeof( Rendario.DataServices.Types.QueryTypes.QueryType ) ) ) {
                this.SupportedQueryTypes.Add( (int) queryType );
            }
        }

        [DataMember]
        public QueryCategory QueryCategory { get; set; }

        /// <summary>
        /// Carried as a single string rather than a list.
        /// </summary>
        [DataMember]
        public string QueryCategoryIDList { get; set; }

        [DataMember]
        public List<int> SupportedQueryTypes { get; set; }
    }

    [DataContract]
    public class GetDataPurgeMethodArgs : MethodArgs
    {
        [DataMember]
        public bool DataPurgeMethodArgs { get; set; }
    }

    [DataContract]
    public class GetFilesThumbnailsSitesMethodArgs : MethodArgs
    {
        /// <summary>
        /// Process roles whose entries are to be left out of the result.
        /// </summary>
        [DataMember]
        public List<ProcessRole> OmitProcessRoles { get; set; }

        /// <summary>
        /// Only include certain targets (aka sites)
        /// </summary>
        [DataMember]
        public List<string> SelectedTags { get; set; }

        /// <summary>
        /// Whether to include thumbnails with ALL selected tags or ANY selected tag
        /// </summary>
        [DataMember]
        public bool MatchAllTags { get; set; }

        [DataMember]
        public bool InvertTagsFilter { get; set; }
    }

    [DataContract]
    public class GetSampleSummaryMethodArgs : MethodArgs
    {
        /// <summary>
        /// Only include certain targets (aka sites)
        /// </summary>
        [DataMember]
        public List<string> SelectedTags { get; set; }

        /// <summary>
        /// Whether to include thumbnails with ALL selected tags or ANY selected tag
        /// </summary>
        [DataMember]
        public bool MatchAllTags { get; set; }

        [DataMember]
        public bool InvertTagsFilter { get; set; }

        [DataMember]
        public IEnumerable<MetadataCustomPropertyType> MetadataCustomPropertyTypes { get; set; }
    }

    /// <summary>
    /// Lookup arguments keyed by wafer and lot identifiers, limited to the database IDs in
    /// SelectedDbids, with flags that choose grouping by tool and/or by wafer and lot.
    /// </summary>
    [DataContract]

    public class TrackingIDWorkflowMethodArgs : MethodArgs
    {
        [DataMember]
        public string WaferID { get; set; }
        [DataMember]
        public string LotID { get; set; }
        [DataMember]
        public List<int> SelectedDbids { get; set; }
        [DataMember]
        public bool GroupByTool { get; set; }
        [DataMember]
        public bool GroupByWaferLot { get; set; }
    }

    [DataContract]
    public class GetStructureTypeMethodArgs : MethodArgs
    {
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so that leaving it null is distinct from any StructureTypeRole value.
        /// </summary>
        [DataMember]
        public StructureTypeRole? StructureTypeRole { get; set; }
    }

    [DataContract]
    public class GetInstrumentsMethodArgs : MethodArgs
    {
        /// <summary>
        /// IncludeInactive is set to false, the same value a bool field would otherwise take.
        /// </summary>
        public GetInstrumentsMethodArgs() {
            IncludeInactive = false;
        }
        [DataMember]
        public bool IncludeInactive { get; set; }

        /// <summary>
        /// The string properties below are instrument attributes; each stays null unless set.
        /// </summary>
        [DataMember]
        public string CommercialIDDescription { get; set; }
        
        [DataMember]
        public string InstrumentClass { get; set; }

        [DataMember]
        public string InstrumentModel { get; set; }

        [DataMember]
        public string CustomerInstrumentID { get; set; }

        [DataMember]
        public string ConfigurationName { get; set; }
    }

    [DataContract]
    public class GetMetadataMethodArgs : MethodArgs { }

    [DataContract]
    public class GetSecurablesMethodArgs : MethodArgs
    {
        /// <summary>
        /// ApplicationScope starts at SoftwareType.Unknown; Type and IsActive keep their type
        /// defaults.
        /// </summary>
        public GetSecurablesMethodArgs() {
            this.ApplicationScope = SoftwareType.Unknown;
        }
        [DataMember]
        public SoftwareType ApplicationScope { get; set; }

        [DataMember]
        public SecurableType Type { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }

    [DataContract]
    public class GetSystemConfigDateRangeMethodArgs : MethodArgs
    {
        /// <summary>
        /// Identifies the target either through an Instrument object or through the DBID integer.
        /// </summary>
        [DataMember]
        public Instrument Instrument { get; set; }

        [DataMember]
        public int DBID { get; set; }
    }

    [DataContract]
    public class GetSystemConfigMethodArgs : MethodArgs
    {
        [DataMember]
        public Instrument Instrument { get; set; }

        [DataMember]
        public int DBID { get; set; }
    }

    [DataContract]
    public class ImportEventParmsMethodArgs : MethodArgs
    {
        [DataMember]
        public bool DeleteWorkingCopy { get; set; }

        [DataMember]
        public Instrument Instrument { get; set; }

        /// <summary>
        /// Nullable, so that "no database ID" is distinct from 0.
        /// </summary>
        [DataMember]
        public int? Dbid { get; set; }
    }
    [DataContract]
    public class ImportAlarmsMethodArgs : MethodArgs
    {
        [DataMember]
        public bool DeleteWorkingCopy { get; set; }
    }

    [DataContract]
    public class ImportDsPackageMethodArgs : MethodArgs
    {
        [DataMember]
        public bool DeleteWorkingCopy { get; set; }

        [DataMember]
        public Instrument Instrument { get; set; }
    }

    [DataContract]
    public class SaveElementPropertiesMethodArgs : MethodArgs
    {
        public SaveElementPropertiesMethodArgs() { }
        /// <summary>
        /// Overload that sets AddNewDataOnly directly; the parameterless constructor leaves it
        /// false.
        /// </summary>
        public SaveElementPropertiesMethodArgs( bool addNewDataOnly ) {
            this.AddNewDataOnly = addNewDataOnly;
        }
        [DataMember]
        public bool AddNewDataOnly { get; set; }
    }

    [DataContract]
    public class SaveFileMethodArgs : MethodArgs
    {
        [DataMember]
        public bool ReplaceIfExists { get; set; }

        [DataMember]
        public string Subfolder { get; set; }
    }

    [DataContract]
    public class SaveInstrumentEventsMethodArgs : MethodArgs
    {
        /// <summary>
        /// SkipUnknownProperties is set to false, the same value a bool property would otherwise
        /// take.
        /// </summary>
        public SaveInstrumentEventsMethodArgs() {
            this.SkipUnknownProperties = false;
        }

        [DataMember]
        public bool SkipUnknownProperties { get; set; }
    }

    [DataContract]
    public class SaveItemMethodArgs : MethodArgs
    {
        [DataMember]
        public DSID ActivityExecutionID { get; set; }
    }

    /// <summary>
    /// One status-history record for an item, carried as public [DataMember] fields, with the item
    /// and its source activity execution and source item identified by both a long/int ID and a
    /// Guid.
    /// </summary>
    [DataContract]
    public class SaveItemStatusHistoryArgs : MethodArgs
    {
        [DataMember]
        public long ItemID;
        [DataMember]
        public Guid ItemGuid;
        [DataMember]
        public ItemStatus ItemStatus;
        [DataMember]
        public DateTimeOffset StatusDtm;
        [DataMember]
        public long AgentID;
        [DataMember]
        public string Instrument;
        [DataMember]
        public int ActivityExecID;
        [DataMember]
        public long SourceActivityExecID;
        [DataMember]
        public Guid SourceActivityExecGuid;
        [DataMember]
        public long SourceItemID;
        [DataMember]
        public Guid SourceItemGuid;
        [DataMember]
        public LamellaStatus LamellaStatus;
        [DataMember]
        public long FromFileID;
        [DataMember]
        public string SourceRootActivityName;
    }

    [DataContract]
    public class SaveDbMethodArgs : MethodArgs
    {
        /// <summary>
        /// Nullable Dbid and DbGuid allow either identifier, or neither, to be supplied.
        /// </summary>
        [DataMember]
        public int? Dbid;

        [DataMember]
        public Guid? DbGuid;

        [DataMember]
        public string DsServiceInstance;

        [DataMember]
        public string DbInstance;

        [DataMember]
        public string FriendlyName;

        [DataMember]
        public string ToolType;
    }

    [DataContract]
    public class GetEventParmsByApertureVoltageMethodArgs : MethodArgs
    {
        [DataMember]
        public int? Dbid;
    }

    [DataContract]
    public class SaveMetadataMethodArgs : MethodArgs
    {
        /// <summary>
        /// Nullable, so that leaving the security context unset is distinct from any ID.
        /// </summary>
        [DataMember]
        public long? SecurityContextID { get; set; }
    }

    [DataContract]
    public class SaveMetrologySessionMethodArgs : MethodArgs
    {
        [DataMember]
        public MetrologySessionUpdateVisibilityType UpdateVisibilityType { get; set; }

        [DataMember]
        public DSID ForFileID { get; set; }
    }
    

    [DataContract]
    public class SaveSiteListMethodArgs : MethodArgs
    {
        [DataMember]
        public bool MergeLocations { get; set; }
    }

    [DataContract]
    public class SearchActivityExecutionsMethodArgs : MethodArgs
    {
        /// <summary>
        /// IncludeLocationCollection starts as true, unlike a plain bool, so a caller must clear it
        /// explicitly to leave location collections out.
        /// </summary>
        public SearchActivityExecutionsMethodArgs() {
            IncludeLocationCollection = true;
        }
        [DataMember]
        public bool IncludeLocationCollection { get; set; }
    }

    [DataContract]
    public class SiteSearchMethodArgs : MethodArgs
    {
        [DataMember]
        public string LocationName { get; set; }

        /// <summary>
        /// Nullable numeric offsets, with string forms in BinaryOffsetX/BinaryOffsetY alongside
        /// them; each stays null unless set.
        /// </summary>
        [DataMember]
        public double? OffsetX { get; set; }

        [DataMember]
        public double? OffsetY { get; set; }

        [DataMember]
        public string BinaryOffsetX { get; set; }

        [DataMember]
        public string BinaryOffsetY { get; set; }

        /// <summary>
        /// Only include certain targets (aka sites)
        /// </summary>
        [DataMember]
        public List<string> SelectedTags { get; set; }

        /// <summary>
        /// Whether to include thumbnails with ALL selected tags or ANY selected tag
        /// </summary>
        [DataMember]
        public bool MatchAllTags { get; set; }

        /// <summary>
        /// Rather than getting thumbnails with any of the tags in SelectedTags (MatchAllTags == false) or
        /// with all of the tags (MatchAllTgas == true), get those without any of the tags in SelectedTags
        /// or without all of the tags.
        /// </summary>
        [DataMember]
        public bool InvertTagsFilter { get; set; }

        /// <summary>
        /// Restricts the search to sites of these activity executions.
        /// </summary>
        [DataMember]
        public List<DSID> SiteActivityExecIDs { get; set; }
    }

    [DataContract]
    public class ThrowDSExceptionMethodArgs : MethodArgs
    {
        /// <summary>
        /// Default arguments name "DSException" at Error severity; ExceptionTypeName is a plain
        /// string, so any value may be assigned.
        /// </summary>
        public ThrowDSExceptionMethodArgs() {
            ExceptionTypeName = "DSException";
            Severity = DSExceptionSeverity.Error;
        }

        [DataMember]
        public string ExceptionTypeName {  get; set; }

        [DataMember]
        public DSExceptionSeverity Severity { get; set; }
    }

    [DataContract]
    public class DrilldownMethodArgs : MethodArgs
    {
        /// <summary>
        /// DrilldownType starts at JobName. The nullable label type and the dates stay null until
        /// set, so that "not given" is distinct from a value.
        /// </summary>
        public DrilldownMethodArgs() {
            this.DrilldownType = DrilldownType.JobName;
        }

        [DataMember]
        public DrilldownType DrilldownType { get; set; }

        [DataMember]
        public IdentifierType? DrilldownLabelType { get; set; }

        [DataMember]
        public string MatchingLabelXml { get; set; }

        [DataMember]
        public string JobName { get; set; }

        [DataMember]
        public string GridID { get; set; }

        [DataMember]
        public string RecipeName { get; set; }

        [DataMember]
        public DateTimeOffset? StartDate { get; set; }

        [DataMember]
        public DateTimeOffset? EndDate { get; set; }

        [DataMember]
        public List<int> SelectedDbids { get; set; }
    }

    [DataContract]
    public class TrackingSummaryMethodArgs : MethodArgs
    {
        [DataMember]
        public string TrackingID { get; set; }

        /// <summary>
        /// Status is a non-nullable enum, so it always carries a value, its enum default when not
        /// set; the dates, IDs and strings may be left null.
        /// </summary>
        [DataMember]
        public ActivityExecStatus Status { get; set; }

        /// <summary>
        /// Declared virtual, as are StartDate and the identifier strings below, so derived argument
        /// types can override them.
        /// </summary>
        [DataMember]
        public virtual DateTimeOffset? EndDate { get; set; }

        [DataMember]
        public virtual DateTimeOffset? StartDate { get; set; }

        [DataMember]
        public List<int> SelectedDbids { get; set; }

        [DataMember]
        public virtual string LotID { get; set; }

        [DataMember]
        public virtual string WaferID { get; set; }

        [DataMember]
        public virtual string DieID { get; set; }

        [DataMember]
        public virtual string GridID { get; set; }

        [DataMember]
        public virtual string SampleID { get; set; }
    }

    [DataContract]
    public class SaveTemLinkXmlMethodArgs : MethodArgs
    {
        [DataMember]
        public string FilePath { get; set; }
    }

    [DataContract]
    public class UpdateInstrumentMethodArgs : MethodArgs
    {
        public UpdateInstrumentMethodArgs() { }

        [DataMember]
        public bool? IsActive { get; set; }
    }

    [DataContract]
    public class ToolReadinessMethodArgs : MethodArgs
    {
        /// <summary>
        /// StartedDtm stays null unless set.
        /// </summary>
        public ToolReadinessMethodArgs() { }

        [DataMember]
        public DateTimeOffset? StartedDtm { get; set; }
    }

    [DataContract]
    public class UseCaseVersionMethodArgs : MethodArgs
    {
        [DataMember]
        public int UseCaseVersionID { get; set; }
    }

    [DataContract]
    public class GetSpearDataMethodArgs : MethodArgs
    {
        /// <summary>
        /// Causes the query to only return spear data set up for sites on source tools, specifically those which are active (enabled)
        /// </summary>
        [DataMember]
        public bool IncludeEnabledSourceToolsOnly { get; set; }
    }

    [DataContract]
    public class GetActivityDispositionMethodArgs : MethodArgs
    {
        [DataMember]
        public DateTimeOffset? StartDtm { get; set; }

        [DataMember]
        public DateTimeOffset? EndDtm { get; set; }

        /// <summary>
        /// Nullable, so that "no limit" is distinct from any count.
        /// </summary>
        [DataMember]
        public int? TopN { get; set; }
    }
}
