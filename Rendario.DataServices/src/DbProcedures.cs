/*
 * Holds the schema-qualified names of stored procedures as compile-time string constants in an
 * internal struct with no other members, so code in this assembly passes a constant instead of
 * spelling a name. The values use three schemas: ds for most names, lib for four, and test for the
 * rest. Nothing here opens a connection or checks that a name exists, so a wrong value only shows
 * up when the database is asked to run it. The file also declares a public enum of binding choices
 * for remote object support, with zero marking a choice not yet made.
 */
#region Using Statements

using System.Diagnostics.CodeAnalysis;

#endregion

namespace Rendario.DataServices
{
    /// <summary>
    /// The suppression only silences the class-coupling rule of static code analysis and has no
    /// effect when the code runs; removing it changes warnings, not behaviour.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability",
                     "CA1506:AvoidExcessiveClassCoupling",
                     Justification = "This is the data services layer (..and it will only become more coupled as we add features."
                   )]
    internal struct DbProcedures
    {
        // These store the stored procedure names so that reflection is not used at runtime.
        internal const string CdsReprioritizeFilesToSync = "ds.pCdsReprioritizeFilesToSync";
        /// <summary>
        /// Each value is the schema name, a dot, a lowercase p and then the constant's own
        /// identifier. For example, ds, a dot, p and CdsReseedTable give ds.pCdsReseedTable.
        /// Keeping to that pattern means the constant for any procedure name is found by dropping
        /// the schema and the p.
        /// </summary>
        internal const string CdsReseedTable = "ds.pCdsReseedTable";
        /// <summary>
        /// Because these are const fields, the compiler writes the string into every call site, so
        /// nothing is looked up while running; renaming a procedure in the database means editing
        /// only its value here and rebuilding.
        /// </summary>
        internal const string CheckpointAll = "ds.pCheckpointAll";
        /// <summary>
        /// No check ties a value to a real database object: a misspelt value still compiles and
        /// fails only when the call is made, so each value must match the procedure name character
        /// for character.
        /// </summary>
        internal const string DelAllAlarmDataAndConfig = "ds.pDelAllAlarmDataAndConfig";
        internal const string DelAllInstrumentEventsAndConfigs = "ds.pDelAllInstrumentEventsAndConfigs";
        internal const string DelAllItemsActivitiesResults = "ds.pDelAllItemsActivitiesResults";
        /// <summary>
        /// The _BySoftwareType suffix belongs to the database name itself; a variant without the
        /// suffix would be a different procedure and would need its own constant.
        /// </summary>
        internal const string DelAllUserData_BySoftwareType = "ds.pDelAllUserData_BySoftwareType";
        internal const string DelElement = "ds.pDelElement";
        internal const string DelElementLink = "ds.pDelElementLink";
        internal const string DelErrorNotification = "ds.pDelErrorNotification";
        internal const string DelEventPropertyType = "ds.pDelEventPropertyType";
        internal const string DelSecurable = "ds.pDelSecurable";
        internal const string DelStructureType = "ds.pDelStructureType";
        /// <summary>
        /// DelSysConfigScope is in the ds schema, while the similarly named DelSysConfigAll further
        /// down is in the test schema, so calling one never reaches the other.
        /// </summary>
        internal const string DelSysConfigScope = "ds.pDelSysConfigScope";
        internal const string ExecDynamicQuery = "ds.pExecDynamicQuery";
        internal const string ExecSql = "ds.pExecSql";
        internal const string GetActivity = "ds.pGetActivity";
        internal const string GetActivityExec = "ds.pGetActivityExec";
        /// <summary>
        /// GetActivityExec and GetActivityExec_ByFileID name two separate database objects; since
        /// both are plain strings, picking the wrong constant calls the other procedure instead of
        /// failing at compile time.
        /// </summary>
        internal const string GetActivityExec_ByFileID = "ds.pGetActivityExec_ByFileID";
        internal const string GetActivityVersion = "ds.pGetActivityVersion";
        internal const string GetAgent = "ds.pGetAgent";
        internal const string GetComputer = "ds.pGetComputer";
        internal const string GetDbidCt = "ds.pGetDbidCt";
        internal const string GetElementDisplayProperties = "ds.pGetElementDisplayProperties";
        internal const string GetElementGroup = "ds.pGetElementGroup";
        internal const string GetElementPropertyType = "ds.pGetElementPropertyType";
        internal const string GetElementType = "ds.pGetElementType";
        internal const string GetErrorConfig = "ds.pGetErrorConfig";
        internal const string GetFile = "ds.pGetFile";
        internal const string GetFileContext = "ds.pGetFileContext";
        internal const string GetInstrumentEventConfig = "ds.pGetInstrumentEventConfig";
        internal const string GetItem = "ds.pGetItem";
        internal const string GetItem_ByItemLocationID = "ds.pGetItem_ByItemLocationID";
        internal const string GetItemType_IsValidContent = "ds.pGetItemType_IsValidContent";
        internal const string GetLatestActivityExecution_ByItemLabels = "ds.pGetLatestActivityExecution_ByItemLabels";
        internal const string GetMetadata = "ds.pGetMetadata";
        internal const string GetPropertySet = "ds.pGetPropertySet";
        internal const string GetSampleMap = "ds.pGetSampleMap";
        internal const string GetSecurable = "ds.pGetSecurable";
        internal const string GetSiteList = "ds.pGetSiteList";
        internal const string GetSysConfig = "ds.pGetSysConfig";
        /// <summary>
        /// The ds list is sorted by verb and then by the rest of the name, and new names go in
        /// their sorted place. A duplicate identifier would not compile, but two identifiers with
        /// the same value would compile silently, so the sort is what makes such a repeat easy to
        /// spot.
        /// </summary>
        internal const string ImportAlarms = "ds.pImportAlarms";
        internal const string ImportDiagnosticActivities = "ds.pImportDiagnosticActivities";
        internal const string ImportEventProperties = "ds.pImportEventProperties";
        internal const string ImportEventProperty = "ds.pImportEventProperty";
        internal const string ImportSysConfig = "ds.pImportSysConfig";
        internal const string ImportUecNotifications = "ds.pImportUecNotifications";
        /// <summary>
        /// The InsActivityExec family has one constant per procedure: the bare name plus eight
        /// suffixed variants, from AlignFeature to StatusHistory. The compiler knows no link
        /// between them, so each must be kept in step with its own database object.
        /// </summary>
        internal const string InsActivityExec = "ds.pInsActivityExec";
        internal const string InsActivityExecAlignFeature = "ds.pInsActivityExecAlignFeature";
        internal const string InsActivityExecAngle = "ds.pInsActivityExecAngle";
        internal const string InsActivityExecCollection = "ds.pInsActivityExecCollection";
        internal const string InsActivityExecEdgeFinder = "ds.pInsActivityExecEdgeFinder";
        internal const string InsActivityExecLineFit = "ds.pInsActivityExecLineFit";
        internal const string InsActivityExecMatchImage = "ds.pInsActivityExecMatchImage";
        internal const string InsActivityExecPatterning = "ds.pInsActivityExecPatterning";
        internal const string InsActivityExecStatusHistory = "ds.pInsActivityExecStatusHistory";
        internal const string InsActivityResult = "ds.pInsActivityResult";
        internal const string InsActivityVersion = "ds.pInsActivityVersion";
        internal const string InsBeamControl = "ds.pInsBeamControl";
        internal const string InsComment = "ds.pInsComment";
        internal const string InsElementLink = "ds.pInsElementLink";
        internal const string InsErrorNotifications = "ds.pInsErrorNotifications";
        internal const string InsEvents = "ds.pInsEvents";
        internal const string InsExternalAgent = "ds.pInsExternalAgent";
        internal const string InsInstrumentClass = "ds.pInsInstrumentClass";
        internal const string InsInstrumentEventPropertyTypes = "ds.pInsInstrumentEventPropertyTypes";
        internal const string InsInstrumentModel = "ds.pInsInstrumentModel";
        internal const string InsItemObservance = "ds.pInsItemObservance";
        internal const string InsItemStatusHistory = "ds.pInsItemStatusHistory";
        internal const string InsLocation = "ds.pInsLocation";
        internal const string InsMetadata = "ds.pInsMetadata";
        internal const string InsPath = "ds.pInsPath";
        internal const string InsSession = "ds.pInsSession";
        internal const string InsSiteList = "ds.pInsSiteList";
        internal const string InsSoftwareInstance = "ds.pInsSoftwareInstance";
        internal const string InsStructureType = "ds.pInsStructureType";
        internal const string MergeStructureTypes = "ds.pMergeStructureTypes";
        /// <summary>
        /// PurgeActivityExec and PurgeActivityExecExt differ only by the Ext suffix; as with every
        /// such pair here, the chosen constant alone decides which database object is called.
        /// </summary>
        internal const string PurgeActivityDisposition = "ds.pPurgeActivityDisposition";
        internal const string PurgeActivityExec = "ds.pPurgeActivityExec";
        internal const string PurgeActivityExecExt = "ds.pPurgeActivityExecExt";
        internal const string PurgeAgent = "ds.pPurgeAgent";
        internal const string PurgeDataPurgeLog = "ds.pPurgeDataPurgeLog";
        internal const string PurgeErrorNotification = "ds.pPurgeErrorNotification";
        internal const string PurgeEventProperty = "ds.pPurgeEventProperty";
        internal const string PurgeFile = "ds.pPurgeFile";
        internal const string PurgeItem = "ds.pPurgeItem";
        internal const string PurgeItemObservance = "ds.pPurgeItemObservance";
        internal const string PurgeMetadata = "ds.pPurgeMetadata";
        /// <summary>
        /// PurgePostgresChangeTracking and TruncatePostgresTable are the only names that mention a
        /// database engine, yet their values address the ds schema exactly like the others.
        /// </summary>
        internal const string PurgePostgresChangeTracking = "ds.pPurgePostgresChangeTracking";
        internal const string PurgePropertySet = "ds.pPurgePropertySet";
        internal const string PurgeSampleMap = "ds.pPurgeSampleMap";
        internal const string PurgeSession = "ds.pPurgeSession";
        internal const string PurgeSiteList = "ds.pPurgeSiteList";
        internal const string PurgeToolReadiness = "ds.pPurgeToolReadiness";
        /// <summary>
        /// SavActivityExecAngle here and InsActivityExecAngle above share everything but the verb;
        /// the verb is part of the stored name, so the two constants are not interchangeable.
        /// </summary>
        internal const string SavActivity = "ds.pSavActivity";
        internal const string SavActivityDisposition = "ds.pSavActivityDisposition";
        internal const string SavActivityExecAngle = "ds.pSavActivityExecAngle";
        internal const string SavActivityExecAnnotation = "ds.pSavActivityExecAnnotation";
        internal const string SavActivityExecDataOperation = "ds.pSavActivityExecDataOperation";
        internal const string SavActivityExecLine = "ds.pSavActivityExecLine";
        internal const string SavActivityExecPolygon = "ds.pSavActivityExecPolygon";
        internal const string SavActivityExecRectangle = "ds.pSavActivityExecRectangle";
        internal const string SavAgent = "ds.pSavAgent";
        internal const string SavAgentPermissions = "ds.pSavAgentPermissions";
        internal const string SavAgentRoles = "ds.pSavAgentRoles";
        internal const string SavComputer = "ds.pSavComputer";
        internal const string SavDb = "ds.pSavDb";
        internal const string SavDiagnosticSettings = "ds.pSavDiagnosticSettings";
        internal const string SavElementCollection = "ds.pSavElementCollection";
        internal const string SavElementDisplayProperties = "ds.pSavElementDisplayProperties";
        internal const string SavElementGroup = "ds.pSavElementGroup";
        internal const string SavElementLabels = "ds.pSavElementLabels";
        internal const string SavElementProperties = "ds.pSavElementProperties";
        internal const string SavElementPropertyType = "ds.pSavElementPropertyType";
        internal const string SavElementTags = "ds.pSavElementTags";
        internal const string SavErrorConfig = "ds.pSavErrorConfig";
        internal const string SavFile = "ds.pSavFile";
        internal const string SavInstrument = "ds.pSavInstrument";
        internal const string SavInstrumentEventConfig = "ds.pSavInstrumentEventConfig";
        internal const string SavItem = "ds.pSavItem";
        internal const string SavLocations = "ds.pSavLocations";
        internal const string SavPropertySet = "ds.pSavPropertySet";
        internal const string SavQuery = "ds.pSavQuery";
        internal const string SavRetentionPolicy = "ds.pSavRetentionPolicy";
        internal const string SavRoleAgents = "ds.pSavRoleAgents";
        internal const string SavSampleMap = "ds.pSavSampleMap";
        internal const string SavSecurable = "ds.pSavSecurable";
        internal const string SavSecurableAgents = "ds.pSavSecurableAgents";
        internal const string SavSettings = "ds.pSavSettings";
        internal const string SavSysConfig = "ds.pSavSysConfig";
        /// <summary>
        /// The Sel block is the longest run in the list, and suffixes such as
        /// _ByParentActivityExec, _ByTag or ForExport each mark a separate procedure. The sort puts
        /// a name continuing with an underscore before one continuing with letters, so
        /// SelActivityExec_ByTag precedes SelActivityExecForExport.
        /// </summary>
        internal const string SelActivityDisposition = "ds.pSelActivityDisposition";
        internal const string SelActivityExec = "ds.pSelActivityExec";
        internal const string SelActivityExec_BeamControl_ByParentActivityExec = "ds.pSelActivityExec_BeamControl_ByParentActivityExec";
        internal const string SelActivityExec_ByParentActivityExec = "ds.pSelActivityExec_ByParentActivityExec";
        internal const string SelActivityExec_ByProcessRoleIDs = "ds.pSelActivityExec_ByProcessRoleIDs";
        internal const string SelActivityExec_ByTag = "ds.pSelActivityExec_ByTag";
        internal const string SelActivityExecForExport = "ds.pSelActivityExecForExport";
        internal const string SelActivityVersion = "ds.pSelActivityVersion";
        internal const string SelActivityVersion_ByDiagnosticUseCase = "ds.pSelActivityVersion_ByDiagnosticUseCase";
        internal const string SelActivityVersionNode = "ds.pSelActivityVersionNode";
        internal const string SelAgentPermission = "ds.pSelAgentPermission";
        internal const string SelAgentRole = "ds.pSelAgentRole";
        /// <summary>
        /// SelAndUpdFile_ForDeletion begins with Sel, so it sorts among the Sel names even though
        /// it also contains Upd; search for it by its full identifier rather than by the second
        /// verb.
        /// </summary>
        internal const string SelAndUpdFile_ForDeletion = "ds.pSelAndUpdFile_ForDeletion";
        internal const string SelApmModule = "ds.pSelApmModule";
        internal const string SelCdsDb = "ds.pSelCdsDb";
        internal const string SelCdsFileSync = "ds.pSelCdsFileSync";
        internal const string SelCdsFileSyncStatus = "ds.pSelCdsFileSyncStatus";
        internal const string SelCdsReseedValuesByDBGuid = "ds.pSelCdsReseedValuesByDBGuid";
        internal const string SelCdsSetting = "ds.pSelCdsSetting";
        internal const string SelCdsTableSync = "ds.pSelCdsTableSync";
        internal const string SelComment_ByElementID = "ds.pSelComment_ByElementID";
        internal const string SelDb = "ds.pSelDb";
        internal const string SelDsFile_ByActivityExec = "ds.pSelDsFile_ByActivityExec";
        internal const string SelDsFile_ByElementGroupID = "ds.pSelDsFile_ByElementGroupID";
        internal const string SelElementAndLabel_ByLabel = "ds.pSelElementAndLabel_ByLabel";
        internal const string SelElementCustomSection = "ds.pSelElementCustomSection";
        internal const string SelElementGroup = "ds.pSelElementGroup";
        internal const string SelElementGroupElement = "ds.pSelElementGroupElement";
        internal const string SelElementLabel_ByElementID = "ds.pSelElementLabel_ByElementID";
        internal const string SelElementLabelValue = "ds.pSelElementLabelValue";
        internal const string SelElementLink = "ds.pSelElementLink";
        internal const string SelElementProperty = "ds.pSelElementProperty";
        internal const string SelElementPropertyType = "ds.pSelElementPropertyType";
        internal const string SelElementSessionDetail = "ds.pSelElementSessionDetail";
        internal const string SelElementTag = "ds.pSelElementTag";
        internal const string SelErrorNotification = "ds.pSelErrorNotification";
        internal const string SelErrorNotificationForExport = "ds.pSelErrorNotificationForExport";
        internal const string SelEventProperty = "ds.pSelEventProperty";
        internal const string SelEventProperty_ByActivityExec = "ds.pSelEventProperty_ByActivityExec";
        internal const string SelEventProperty_ByActivityVersion = "ds.pSelEventProperty_ByActivityVersion";
        internal const string SelEventProperty_ByApertureVoltage = "ds.pSelEventProperty_ByApertureVoltage";
        internal const string SelEventPropertyAndSeverity_ByActivityExec = "ds.pSelEventPropertyAndSeverity_ByActivityExec";
        internal const string SelEventPropertyAndThreshold = "ds.pSelEventPropertyAndThreshold";
        internal const string SelEventPropertyForExport = "ds.pSelEventPropertyForExport";
        internal const string SelEventPropertyThreshold = "ds.pSelEventPropertyThreshold";
        internal const string SelEventPropertyType = "ds.pSelEventPropertyType";
        internal const string SelEventPropertyType_Summary = "ds.pSelEventPropertyType_Summary";
        internal const string SelEventPropertyTypeDiagnosticSetting = "ds.pSelEventPropertyTypeDiagnosticSetting";
        internal const string SelFileThumbnailSite_ByActivityExec = "ds.pSelFileThumbnailSite_ByActivityExec";
        internal const string SelInstrument = "ds.pSelInstrument";
        internal const string SelItem_ByContainedItemID = "ds.pSelItem_ByContainedItemID";
        internal const string SelItem_ByContainerID = "ds.pSelItem_ByContainerID";
        internal const string SelItem_Search = "ds.pSelItem_Search";
        internal const string SelItemLocation_ByItemID = "ds.pSelItemLocation_ByItemID";
        internal const string SelItemObservance_History = "ds.pSelItemObservance_History";
        internal const string SelItemType = "ds.pSelItemType";
        internal const string SelItemType_ByContainerTypeID = "ds.pSelItemType_ByContainerTypeID";
        internal const string SelItemType_Detailed = "ds.pSelItemType_Detailed";
        internal const string SelLabelDrilldown = "ds.pSelLabelDrilldown";
        internal const string SelLabelDrilldown_ByJob = "ds.pSelLabelDrilldown_ByJob";
        internal const string SelLabelDrilldown_ByLabel = "ds.pSelLabelDrilldown_ByLabel";
        internal const string SelLabelDrilldown_ByRecipe = "ds.pSelLabelDrilldown_ByRecipe";
        internal const string SelLabelType = "ds.pSelLabelType";
        internal const string SelLamella_ByBatchWaferContainer = "ds.pSelLamella_ByBatchWaferContainer";
        internal const string SelLocation = "ds.pSelLocation";
        internal const string SelMetadata_ByFileIDs = "ds.pSelMetadata_ByFileIDs";
        internal const string SelMetadataCustomPropertyType = "ds.pSelMetadataCustomPropertyType";
        internal const string SelMetrology_ByFileID = "ds.pSelMetrology_ByFileID";
        internal const string SelPurgeSubjectArea = "ds.pSelPurgeSubjectArea";
        internal const string SelQuery = "ds.pSelQuery";
        internal const string SelRecentImages = "ds.pSelRecentImages";
        internal const string SelSample_BySampleIDHash = "ds.pSelSample_BySampleIDHash";
        internal const string SelSampleDetail_ByWaferLotItem = "ds.pSelSampleDetail_ByWaferLotItem";
        internal const string SelSecurable = "ds.pSelSecurable";
        internal const string SelSecurablePermission = "ds.pSelSecurablePermission";
        internal const string SelSecurableType = "ds.pSelSecurableType";
        internal const string SelSetting = "ds.pSelSetting";
        internal const string SelSite_ByRootActivityExecID = "ds.pSelSite_ByRootActivityExecID";
        internal const string SelSite_ByRootActivityExecIDSiteName = "ds.pSelSite_ByRootActivityExecIDSiteName";
        internal const string SelSite_ByTrackingID = "ds.pSelSite_ByTrackingID";
        internal const string SelSiteImage_ByRootActivityExecID = "ds.pSelSiteImage_ByRootActivityExecID";
        internal const string SelSoftwareType_WithSettings = "ds.pSelSoftwareType_WithSettings";
        internal const string SelSourceToolID_ByElementType = "ds.pSelSourceToolID_ByElementType";
        internal const string SelSpearData = "ds.pSelSpearData";
        internal const string SelStructureType = "ds.pSelStructureType";
        internal const string SelSysConfigDateRange = "ds.pSelSysConfigDateRange";
        internal const string SelSysConfigForExport = "ds.pSelSysConfigForExport";
        internal const string SelTag = "ds.pSelTag";
        internal const string SelToolReadinessFailure = "ds.pSelToolReadinessFailure";
        internal const string SelTrace = "ds.pSelTrace";
        internal const string SelTrackingIdSummary = "ds.pSelTrackingIdSummary";
        internal const string SelUecNotificationNotInErrorConfig = "ds.pSelUecNotificationNotInErrorConfig";
        internal const string SelUsedStructureType = "ds.pSelUsedStructureType";
        internal const string SelUsedTag = "ds.pSelUsedTag";
        internal const string StartTrace = "ds.pStartTrace";
        internal const string StopTrace = "ds.pStopTrace";
        /// <summary>
        /// TestRaiseError lives in the ds schema despite its name. The schema comes from the value,
        /// not from the identifier or the region the constant sits in, so it is not one of the
        /// test-schema constants below.
        /// </summary>
        internal const string TestRaiseError = "ds.pTestRaiseError";
        internal const string TruncatePostgresTable = "ds.pTruncatePostgresTable";
        internal const string TruncateStaging_AlarmImport = "ds.pTruncateStaging_AlarmImport";
        internal const string TruncateStaging_DiagnosticActivities = "ds.pTruncateStaging_DiagnosticActivities";
        internal const string TruncateStaging_EventPropertyImport = "ds.pTruncateStaging_EventPropertyImport";
        internal const string TruncateStaging_SysConfig = "ds.pTruncateStaging_SysConfig";
        /// <summary>
        /// The Upd block closes the ds names. UpdFileChecksums here is a different procedure from
        /// the test-schema UpdFileChecksum further down.
        /// </summary>
        internal const string UpdActivityExec = "ds.pUpdActivityExec";
        internal const string UpdActivityExecMetrologySessionOtherVisibility = "ds.pUpdActivityExecMetrologySessionOtherVisibility";
        internal const string UpdActivityExecVisibility = "ds.pUpdActivityExecVisibility";
        internal const string UpdCache = "ds.pUpdCache";
        internal const string UpdCdsFileSync = "ds.pUpdCdsFileSync";
        internal const string UpdCdsTableSync = "ds.pUpdCdsTableSync";
        internal const string UpdDbCdsEnabled = "ds.pUpdDbCdsEnabled";
        internal const string UpdDbCdsTempDisable = "ds.pUpdDbCdsTempDisable";
        internal const string UpdDbGuid = "ds.pUpdDbGuid";
        internal const string UpdFile_ToDelete = "ds.pUpdFile_ToDelete";
        internal const string UpdFileChecksums = "ds.pUpdFileChecksums";
        internal const string UpdInstrument = "ds.pUpdInstrument";
        internal const string UpdPurgeSubjectArea_RetainDays = "ds.pUpdPurgeSubjectArea_RetainDays";
        internal const string UpdTrackingIdSummary = "ds.pUpdTrackingIdSummary";

        #region lib

        /// <summary>
        /// The lib constants follow the same pattern with lib in place of ds, so
        /// DeallocateGlobalCursor gives lib.pDeallocateGlobalCursor. All constants share one
        /// struct, so an identifier must be unique across every schema, even where the database
        /// names would not clash.
        /// </summary>
        internal const string DeallocateGlobalCursor = "lib.pDeallocateGlobalCursor";
        internal const string GetExtendedProperty = "lib.pGetExtendedProperty";
        internal const string RecompileObject = "lib.pRecompileObject";
        internal const string SavExtendedProperty = "lib.pSavExtendedProperty";

        #endregion lib

        #region test

        /// <summary>
        /// The region markers only fold the editor view, so the test-schema constants are as
        /// internal and as reachable as the ds ones. Blank lines group them by verb: Apply, Del,
        /// Ins, Sav, Sel and Upd.
        /// </summary>
        internal const string ApplyTrackingIdTestLabels = "test.pApplyTrackingIdTestLabels";

        /// <summary>
        /// DelElementLinkManualDelete pairs by name with SelElementLinkManualDelete below; both are
        /// in the test schema, apart from the ds-schema DelElementLink.
        /// </summary>
        internal const string DelElementLinkManualDelete = "test.pDelElementLinkManualDelete";
        internal const string DelElementLinkTest = "test.pDelElementLinkTest";
        internal const string DelEventProperty = "test.pDelEventProperty";
        internal const string DelEventPropertyTypeDiagnosticSetting = "test.pDelEventPropertyTypeDiagnosticSetting";
        internal const string DelSysConfigAll = "test.pDelSysConfigAll";
        internal const string DelTestDb = "test.pDelTestDb";

        internal const string InsTrackingIdSummaryTest = "test.pInsTrackingIdSummaryTest";

        internal const string SavTestDb = "test.pSavTestDb";

        internal const string SelCdsTableWithAKConstraint = "test.pSelCdsTableWithAKConstraint";
        internal const string SelElementLinkManualDelete = "test.pSelElementLinkManualDelete";
        internal const string SelEventPropertyCt = "test.pSelEventPropertyCt";
        internal const string SelInstrumentEventLabel = "test.pSelInstrumentEventLabel";
        internal const string SelSemiDenormalizedHierarchy = "test.pSelSemiDenormalizedHierarchy";
        internal const string SelSemiDenormalizedRow = "test.pSelSemiDenormalizedRow";
        internal const string SelSemiTraditionalHierarchy = "test.pSelSemiTraditionalHierarchy";

        internal const string UpdCacheConfigAndCache = "test.pUpdCacheConfigAndCache";
        internal const string UpdErrorConfigMimicMaster = "test.pUpdErrorConfigMimicMaster";
        internal const string UpdEventPropertyType = "test.pUpdEventPropertyType";
        /// <summary>
        /// UpdFileChecksum differs from the ds-schema UpdFileChecksums by one letter and by schema,
        /// so choosing one for the other calls a procedure in another schema.
        /// </summary>
        internal const string UpdFileChecksum = "test.pUpdFileChecksum";
        internal const string UpdTestElementDbid = "test.pUpdTestElementDbid";

        #endregion test
    }




    /// <summary>
    /// Used to specify the .NET Binding Type when connecting via Remote Object Support.
    /// </summary>
    public enum ServiceBindingType
    {
        /// <summary>
        /// Used to tell system binding type hasn't been set yet.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Let system choose the binding type.
        /// </summary>
        Automatic = 1,
        /// <summary>
        /// Set the binding type to NetNamedPipe.
        /// </summary>
        NamedPipe = 2,
        /// <summary>
        /// Set the binding type to NetTcp.
        /// </summary>
        Tcp = 3,
        /// <summary>
        /// Set the binding type to BasicHttp.
        /// </summary>
        Http = 4
    }
}
