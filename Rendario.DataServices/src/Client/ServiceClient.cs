#pragma warning disable 1591

using Rendario.DataServices.Client.Services;

namespace Rendario.DataServices.Client {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    internal class ServiceClient : System.ServiceModel.ClientBase<IService>, IService {
        public ServiceClient() {
        }
        
#if NETFRAMEWORK
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
#endif
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Rendario.DataServices.Types.EnsureCanWriteToDirectoryResponse EnsureCanWriteToDirectory(string directory, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.EnsureCanWriteToDirectory(directory, args);
        }
        
        public Rendario.DataServices.Types.SaveSystemConfigResult SaveSystemConfig(string config, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveSystemConfig(config, args);
        }
        
        public Rendario.DataServices.Types.SystemConfig GetSystemConfig(System.DateTimeOffset asOfDate, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSystemConfig(asOfDate, args);
        }
        
        public System.Data.DataTable GetSystemConfigDateRange(System.DateTimeOffset startDtm, System.DateTimeOffset endDtm, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSystemConfigDateRange(startDtm, endDtm, args);
        }
        
        public Rendario.DataServices.Types.DeleteSystemConfigScopeResult DeleteSystemConfigScope(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteSystemConfigScope(args);
        }
        
        public string GetWebServerName_v2(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetWebServerName_v2(args);
        }
        
        public string GetWebSiteBaseAddress() {
            return base.Channel.GetWebSiteBaseAddress();
        }
        
        public string GetWebPageRelativeAddress_v2(int pageName, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetWebPageRelativeAddress_v2(pageName, args);
        }
        
        public System.Data.DataSet GetEventParms(System.Collections.Generic.List<long> parmIDs, bool latestOnly, System.DateTimeOffset asOfDate, System.DateTimeOffset startDate, System.DateTimeOffset endDate, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParms(parmIDs, latestOnly, asOfDate, startDate, endDate, args);
        }
        
        public System.Data.DataSet GetEventParmsByDSID(System.Collections.Generic.List<Rendario.DataServices.Types.DSID> parmIDs, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParmsByDSID(parmIDs, args);
        }
        
        public void SaveEvents(string events, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveEvents(events, args);
        }
        
        public void SaveInstrumentEventType_v2(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.InstrumentEventType instrumentEventType, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveInstrumentEventType_v2(instrumentID, instrumentEventType, args);
        }
        
        public void SaveInstrumentEvents(Rendario.DataServices.Types.InstrumentEvents events, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveInstrumentEvents(events, sessionHandle, args);
        }
        
        public string ExportEventParms_v2(Rendario.DataServices.Types.DSPackageInfo dsPackageInfo, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExportEventParms_v2(dsPackageInfo, args);
        }
        
        public void ImportEventParms(string importFilePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.ImportEventParms(importFilePath, sessionHandle, args);
        }
        
        public void ImportAlarms(string importFilePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.ImportAlarms(importFilePath, sessionHandle, args);
        }
        
        public void ImportDsPackage(string importFilePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.ImportDsPackage(importFilePath, sessionHandle, args);
        }
        
        public System.Data.DataTable GetEventParmsDefinitions(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParmsDefinitions(instrumentID, args);
        }
        
        public System.Data.DataTable GetEventParmsSummary(System.Collections.Generic.List<long> parmIDs, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParmsSummary(parmIDs, args);
        }
        
        public System.Data.DataTable GetEventParmsSummaryByDSID(System.Collections.Generic.List<Rendario.DataServices.Types.DSID> parmDSIDs, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParmsSummaryByDSID(parmDSIDs, args);
        }
        
        public int DeleteEventParmType_v2(long parmTypeID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteEventParmType_v2(parmTypeID, args);
        }
        
        public int DeleteAllInstrumentEventsAndConfigs(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteAllInstrumentEventsAndConfigs(args);
        }
        
        public void StartDataPurgeService() {
            base.Channel.StartDataPurgeService();
        }
        
        public void StopDataPurgeService() {
            base.Channel.StopDataPurgeService();
        }
        
        public int ExecuteDataPurge_v2(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExecuteDataPurge_v2(args);
        }
        
        public int ExecuteDeleteFileQueue(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExecuteDeleteFileQueue(args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.DataPurgeSubjectArea> GetDataPurgeSubjectArea_v2(Rendario.DataServices.Types.DataPurgeSubjectArea dataPurgeSubjectArea, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDataPurgeSubjectArea_v2(dataPurgeSubjectArea, args);
        }
        
        public int UpdateDataPurgeSubjectArea_RetainDays_v2(Rendario.DataServices.Types.DataPurgeSubjectArea dataPurgeSubjectArea, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.UpdateDataPurgeSubjectArea_RetainDays_v2(dataPurgeSubjectArea, args);
        }
        
        public void DeleteAllUserData_BySoftwareType_v2(string softwareType, Rendario.DataServices.Types.MethodArgs arg) {
            base.Channel.DeleteAllUserData_BySoftwareType_v2(softwareType, arg);
        }
        
        public Rendario.DataServices.Types.DataPurgeStatus GetDataPurgeStatus() {
            return base.Channel.GetDataPurgeStatus();
        }
        
        public void SetDataPurgeAutoStart(bool autoStart) {
            base.Channel.SetDataPurgeAutoStart(autoStart);
        }
        
        public bool ConnectedToWinService() {
            return base.Channel.ConnectedToWinService();
        }
        
        public void RecompileDatabaseObject(string objectName, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.RecompileDatabaseObject(objectName, sessionHandle, args);
        }
        
        public void CheckpointAll(Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.CheckpointAll(sessionHandle, args);
        }
        
        public void RegisterWebHost_v2(string webHostName, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.RegisterWebHost_v2(webHostName, args);
        }
        
        public System.Data.DataTable GetSites_ByRootActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSites_ByRootActivityExecutionID(activityExecutionID, args);
        }
        
        public System.Data.DataTable GetSites_ByRootActivityExecutionIDSiteName(Rendario.DataServices.Types.DSID activityExecutionID, string locationName, string binaryOffsetX, string binaryOffsetY, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSites_ByRootActivityExecutionIDSiteName(activityExecutionID, locationName, binaryOffsetX, binaryOffsetY, args);
        }
        
        public System.Data.DataTable GetSites_ByTrackingID(string trackingID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSites_ByTrackingID(trackingID, args);
        }
        
        public System.Data.DataTable GetActivityExecution_ByFileID(Rendario.DataServices.Types.DSID fileID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecution_ByFileID(fileID, args);
        }
        
        public System.Data.DataTable GetApmModules_ByUseCaseID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetApmModules_ByUseCaseID(activityExecutionID, args);
        }
        
        public System.Data.DataTable GetToolReadinessModules(Rendario.DataServices.Types.DSID useCaseActivityVersionID, System.Nullable<System.DateTimeOffset> asOfDtm, Rendario.DataServices.Types.ToolReadinessMethodArgs args) {
            return base.Channel.GetToolReadinessModules(useCaseActivityVersionID, asOfDtm, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> SearchActivityExecutions_ByTerminalStatus(bool statusIsTerminal, System.Nullable<int> topN, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchActivityExecutions_ByTerminalStatus(statusIsTerminal, topN, args);
        }
        
        public System.Data.DataTable GetSiteImages_ByRootActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSiteImages_ByRootActivityExecutionID(activityExecutionID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> GetActivityExecutions_ByTag(string tag, int topN, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecutions_ByTag(tag, topN, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> GetActivityExecutions_ByProcessRoles(System.Collections.Generic.List<Rendario.DataServices.Types.ProcessRole> processRoles, int topN, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecutions_ByProcessRoles(processRoles, topN, args);
        }
        
        public System.Data.DataTable GetActivityExecutions_BeamControl(Rendario.DataServices.Types.DSID parentActivityExecID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecutions_BeamControl(parentActivityExecID, args);
        }
        
        public System.Data.DataTable GetElementsAndIdentifiersByIdentifier(Rendario.DataServices.Types.Identifier searchIdentifierValue, Rendario.DataServices.Types.IdentifierType returnIdentifierType, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementsAndIdentifiersByIdentifier(searchIdentifierValue, returnIdentifierType, args);
        }
        
        public System.Data.DataTable GetLamellae(string batchID, string waferID, string containerID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetLamellae(batchID, waferID, containerID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Identifier> GetLabelsByType(Rendario.DataServices.Types.IdentifierType identifierType, string startsWith, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetLabelsByType(identifierType, startsWith, args);
        }
        
        public System.Data.DataTable GetEventParms_Severity_ByActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParms_Severity_ByActivityExecutionID(activityExecutionID, args);
        }
        
        public System.Data.DataTable GetEventParms_ByActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParms_ByActivityExecutionID(activityExecutionID, args);
        }
        
        public System.Data.DataTable GetFilesAndThumbnails_ByActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetFilesAndThumbnails_ByActivityExecutionID(activityExecutionID, args);
        }
        
        public System.Data.DataTable GetFilesThumbnailsSites_ByRootActivityExecutionID(Rendario.DataServices.Types.DSID rootActivityExecutionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetFilesThumbnailsSites_ByRootActivityExecutionID(rootActivityExecutionID, args);
        }
        
        public System.Data.DataTable GetEventParms_ByApertureVoltage(System.Nullable<int> eventPropertyTypeID, System.Nullable<float> beamCurrent, System.Nullable<float> accelerationVoltage, System.Nullable<float> comparisonRangeRatio, System.Nullable<int> recordCt, System.Nullable<System.DateTime> startDtm, System.Nullable<System.DateTime> endDtm, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParms_ByApertureVoltage(eventPropertyTypeID, beamCurrent, accelerationVoltage, comparisonRangeRatio, recordCt, startDtm, endDtm, args);
        }
        
        public System.Data.DataTable GetEventParms_ByActivityVersionID(Rendario.DataServices.Types.DSID eventPropertyTypeID, Rendario.DataServices.Types.DSID activityVersionID, System.Nullable<int> recordCt, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetEventParms_ByActivityVersionID(eventPropertyTypeID, activityVersionID, recordCt, args);
        }
        
        public void TestConnection(Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.TestConnection(args);
        }
        
        public void TestDBConnection(Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.TestDBConnection(args);
        }
        
        public void TestThrowDSException(Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.TestThrowDSException(args);
        }
        
        public void TestThrowExceptionAndFaultService() {
            base.Channel.TestThrowExceptionAndFaultService();
        }
        
        public void TestThrowDSExceptionWithOptions(Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.TestThrowDSExceptionWithOptions(args);
        }
        
        public string GetServiceCulture_v2(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetServiceCulture_v2(args);
        }
        
        public void SaveElementProperties(Rendario.DataServices.Types.ElementPropertyCollection properties, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveElementProperties(properties, args);
        }
        
        public Rendario.DataServices.Types.ElementPropertyCollection GetElementProperties(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementProperties(elementID, args);
        }
        
        public int StartTrace(string traceXml, string filename, int durationInMinutes, int maxFileSize, int maxFiles, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.StartTrace(traceXml, filename, durationInMinutes, maxFileSize, maxFiles, args);
        }
        
        public System.Collections.Generic.List<string> GetRunningTraceFilepaths(string baseTraceName, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetRunningTraceFilepaths(baseTraceName, args);
        }
        
        public void StopTrace(string baseTraceName, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.StopTrace(baseTraceName, args);
        }
        
        public Rendario.DataServices.Types.UpdateDSPackageInfoReturnVals UpdateDSPackageInfo_v2(Rendario.DataServices.Types.DSPackageInfo dsPackageinfo, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.UpdateDSPackageInfo_v2(dsPackageinfo, args);
        }
        
        public Rendario.DataServices.Types.ServerInfo GetDSServerInfo(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDSServerInfo(args);
        }
        
        public Rendario.DataServices.Types.DSID SaveSiteList(Rendario.DataServices.Types.SiteList siteList, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveSiteList(siteList, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.SiteList GetSiteList(Rendario.DataServices.Types.DSID siteListID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSiteList(siteListID, args);
        }
        
        public Rendario.DataServices.Types.DSID SavePropertySet(Rendario.DataServices.Types.PropertySet propertySet, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SavePropertySet(propertySet, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.PropertySet GetPropertySet(Rendario.DataServices.Types.DSID propertySetID, byte[] md5Checksum, Rendario.DataServices.Types.SoftwareType softwareType, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetPropertySet(propertySetID, md5Checksum, softwareType, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveSampleMap(Rendario.DataServices.Types.SampleMap sampleMap, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveSampleMap(sampleMap, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.SampleMap GetSampleMap(Rendario.DataServices.Types.DSID sampleMapID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSampleMap(sampleMapID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveComment(Rendario.DataServices.Types.DSID elementID, string comment, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveComment(elementID, comment, sessionHandle, args);
        }
        
        public System.Data.DataTable GetErrorNotifications(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetErrorNotifications(args);
        }
        
        public void SaveErrorNotifications_v2(System.Collections.Generic.List<Rendario.DataServices.Types.ErrorNotification> errorNotifications, Rendario.DataServices.Types.MethodArgs arg) {
            base.Channel.SaveErrorNotifications_v2(errorNotifications, arg);
        }
        
        public string GetErrorConfig_v2(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetErrorConfig_v2(args);
        }
        
        public void SaveErrorConfig_v2(string xmlConfig, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveErrorConfig_v2(xmlConfig, args);
        }
        
        public void DeleteAlarms_v2(int retainDays, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.DeleteAlarms_v2(retainDays, args);
        }
        
        public void DeleteAllAlarmsAndConfig_v2(Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.DeleteAllAlarmsAndConfig_v2(args);
        }
        
        public Rendario.DataServices.Types.DataOperationActivityExecution ImportUecDatabase(Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ImportUecDatabase(sessionHandle, args);
        }
        
        public System.Data.DataSet GetExportData(System.Collections.Generic.List<Rendario.DataServices.Types.DataExport> exportItems, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetExportData(exportItems, args);
        }
        
        public string GetExportFile(Rendario.DataServices.Types.DSPackageInfo dsPackageInfo, System.Collections.Generic.List<Rendario.DataServices.Types.DataExport> dataExportList, string exportPath, string exportFileName, Rendario.DataServices.Types.MethodArgs methodArgs) {
            return base.Channel.GetExportFile(dsPackageInfo, dataExportList, exportPath, exportFileName, methodArgs);
        }
        
        public System.Data.DataTable GetToolReadinessFailures(System.DateTimeOffset start, System.DateTimeOffset end, string dbids, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetToolReadinessFailures(start, end, dbids, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> GetStructureTypes(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetStructureTypes(args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> GetAllStructureTypes(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetAllStructureTypes(args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> GetUsedStructureTypes(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetUsedStructureTypes(args);
        }
        
        public Rendario.DataServices.Types.StructureType SaveStructureType(Rendario.DataServices.Types.StructureType structureType, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveStructureType(structureType, args);
        }
        
        public void DeleteStructureType(Rendario.DataServices.Types.StructureType structureType, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.DeleteStructureType(structureType, args);
        }
        
        public void UpdateStructureType(Rendario.DataServices.Types.StructureType structureType, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.UpdateStructureType(structureType, args);
        }
        
        public void CombineStructureTypes(System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> originalStructureTypes, Rendario.DataServices.Types.StructureType targetStructureType, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.CombineStructureTypes(originalStructureTypes, targetStructureType, args);
        }
        
        public Rendario.DataServices.Types.SaveDbResult SaveDb(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveDb(args);
        }
        
        public void SaveInstrumentDiagnosticSettings(System.Collections.Generic.List<Rendario.DataServices.Types.DiagnosticSetting> diagnosticSettings, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveInstrumentDiagnosticSettings(diagnosticSettings, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.DiagnosticModule> GetDiagnosticModulesForUseCase(Rendario.DataServices.Types.DSID useCaseID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDiagnosticModulesForUseCase(useCaseID, sessionHandle, args);
        }
        
        public string GetElementDisplayProperties(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementDisplayProperties(elementID, args);
        }
        
        public void SaveElementDisplayProperties(Rendario.DataServices.Types.DSID elementID, string displayPropertiesXML, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveElementDisplayProperties(elementID, displayPropertiesXML, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.SpearData> GetSpearData(System.DateTimeOffset startDtm, System.DateTimeOffset endDtm, System.Collections.Generic.List<int> dbidList, System.Collections.Generic.List<string> activityUniqueNameList, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSpearData(startDtm, endDtm, dbidList, activityUniqueNameList, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveRetentionPolicy(Rendario.DataServices.Types.RetentionPolicy retentionPolicy, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveRetentionPolicy(retentionPolicy, args);
        }
        
        public Rendario.DataServices.Types.SessionHandle BeginSession(Rendario.DataServices.Types.Session session, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.BeginSession(session, args);
        }
        
        public int DeleteElement(Rendario.DataServices.Types.DSID elementID, bool hardDelete, Rendario.DataServices.Types.ElementType elementType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteElement(elementID, hardDelete, elementType, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.ElementType GetElementType(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementType(elementID, args);
        }
        
        public Rendario.DataServices.Types.TagCollection GetAllTags(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetAllTags(args);
        }
        
        public Rendario.DataServices.Types.TagCollection GetUsedTags(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetUsedTags(args);
        }
        
        public Rendario.DataServices.Types.TagCollection GetTags(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetTags(elementID, args);
        }
        
        public Rendario.DataServices.Types.MetadataCustomPropertyList GetMetadataCustomPropertyInfo(System.Nullable<int> propertyTypeId, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetMetadataCustomPropertyInfo(propertyTypeId, args);
        }
        
        public System.Data.DataTable GetSourceInformation(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSourceInformation(elementID, args);
        }
        
        public void UpdateElementTags(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.TagCollection tags, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.UpdateElementTags(elementID, tags, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveElementPropertyType(Rendario.DataServices.Types.ElementPropertyType elementPropertyType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveElementPropertyType(elementPropertyType, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ElementPropertyType> GetElementPropertyTypes(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementPropertyTypes(args);
        }
        
        public Rendario.DataServices.Types.ElementPropertyType GetElementPropertyType(Rendario.DataServices.Types.DSID elementPropertyTypeID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementPropertyType(elementPropertyTypeID, args);
        }
        
        public void MoveItem(Rendario.DataServices.Types.DSID itemID, Rendario.DataServices.Types.DSID fromItemID, Rendario.DataServices.Types.LocationBase fromLocation, Rendario.DataServices.Types.DSID toItemID, Rendario.DataServices.Types.LocationBase toLocation, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.MoveItem(itemID, fromItemID, fromLocation, toItemID, toLocation, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.LocationBase> GetLocators_v2(Rendario.DataServices.Types.DSID containerItemID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetLocators_v2(containerItemID, args);
        }
        
        public Rendario.DataServices.Types.ContainerContents GetContainerContents(Rendario.DataServices.Types.Item dsItem, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetContainerContents(dsItem, args);
        }
        
        public Rendario.DataServices.Types.Item GetContainerItem(Rendario.DataServices.Types.Item dsItem, Rendario.DataServices.Types.Location location, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetContainerItem(dsItem, location, args);
        }
        
        public Rendario.DataServices.Types.Item GetItem_ByLabels(System.Collections.Generic.List<Rendario.DataServices.Types.Identifier> labels, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetItem_ByLabels(labels, args);
        }
        
        public Rendario.DataServices.Types.Item GetItem_ByIdentifer(Rendario.DataServices.Types.Identifier id, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetItem_ByIdentifer(id, args);
        }
        
        public Rendario.DataServices.Types.Item GetItem_ByIdentiferAndItemType(Rendario.DataServices.Types.Identifier id, Rendario.DataServices.Types.ItemType type, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetItem_ByIdentiferAndItemType(id, type, args);
        }
        
        public Rendario.DataServices.Types.Item GetItem(Rendario.DataServices.Types.DSID itemID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetItem(itemID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Identifier> GetIdentifiers(Rendario.DataServices.Types.DSID identifiersID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetIdentifiers(identifiersID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveActivity(Rendario.DataServices.Types.Activity activity, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveActivity(activity, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.Activity GetActivity_v2(Rendario.DataServices.Types.DSID activityID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivity_v2(activityID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveActivityVersion(Rendario.DataServices.Types.ActivityVersion activityVersion, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveActivityVersion(activityVersion, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.ActivityVersion GetActivityVersion(Rendario.DataServices.Types.DSID activityVersionID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityVersion(activityVersionID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityVersion> GetActivityVersions(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityVersions(args);
        }
        
        public void SaveActivityExecutions_v2(System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> actExecs, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveActivityExecutions_v2(actExecs, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> GetActivityExecutions_ByParentActivityExec_v2(Rendario.DataServices.Types.ActivityExecution parentActivityExecution, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecutions_ByParentActivityExec_v2(parentActivityExecution, args);
        }
        
        public Rendario.DataServices.Types.SaveActivityExecutionReturnVals SaveActivityExecution_v2(Rendario.DataServices.Types.ActivityExecution activityExecution, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveActivityExecution_v2(activityExecution, sessionHandle, args);
        }
        
        public void SaveBeamControl(Rendario.DataServices.Types.BeamControl beamControl, Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveBeamControl(beamControl, activityExecutionID, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.ActivityExecution GetActivityExecution(Rendario.DataServices.Types.DSID activityExecutionID, bool includeHistory, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecution(activityExecutionID, includeHistory, args);
        }
        
        public Rendario.DataServices.Types.ActivityExecution GetActivityExecution_ByActivityVersionID(Rendario.DataServices.Types.DSID activityVersionID, bool includeHistory, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecution_ByActivityVersionID(activityVersionID, includeHistory, args);
        }
        
        public Rendario.DataServices.Types.ActivityExecution GetActivityExecution_ByActivityVersion(Rendario.DataServices.Types.DSID activityVersionID, bool includeHistory, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecution_ByActivityVersion(activityVersionID, includeHistory, args);
        }
        
        public Rendario.DataServices.Types.ActivityExecution GetActivityExecution_ByIdentifier(Rendario.DataServices.Types.Identifier identifier, bool includeHistory, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetActivityExecution_ByIdentifier(identifier, includeHistory, args);
        }
        
        public void UpdateActivityExecutionStatus(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.ActivityExecutionStatus activityExecutionStatus, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.UpdateActivityExecutionStatus(activityExecutionID, activityExecutionStatus, sessionHandle, args);
        }
        
        public void UpdateActivityExecutionsVisibility(System.Collections.Generic.List<Rendario.DataServices.Types.VisibleElement> visibilities, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.UpdateActivityExecutionsVisibility(visibilities, sessionHandle, args);
        }
        
        public System.Data.DataTable GetDrilldown(Rendario.DataServices.Types.DrilldownMethodArgs args) {
            return base.Channel.GetDrilldown(args);
        }
        
        public System.Data.DataTable GetTrackingSummary(Rendario.DataServices.Types.TrackingSummaryMethodArgs args) {
            return base.Channel.GetTrackingSummary(args);
        }
        
        public System.Data.DataSet GetSampleSummary(Rendario.DataServices.Types.DSID itemID, Rendario.DataServices.Types.GetSampleSummaryMethodArgs args) {
            return base.Channel.GetSampleSummary(itemID, args);
        }
        
        public System.Data.DataTable GetSampleIDs_BySampleIDHashList(System.Nullable<int> dbid, string sampleHashList, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSampleIDs_BySampleIDHashList(dbid, sampleHashList, args);
        }
        
        public Rendario.DataServices.Types.DSID GetLatestRecipeDSID_ByItemLabels(string waferId, string lotId, string trackingId, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetLatestRecipeDSID_ByItemLabels(waferId, lotId, trackingId, args);
        }
        
        public void SaveActivityDisposition(Rendario.DataServices.Types.ActivityDisposition activityDisposition, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveActivityDisposition(activityDisposition, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityDisposition> GetActivityDisposition(Rendario.DataServices.Types.DSID activityVersionID, Rendario.DataServices.Types.GetActivityDispositionMethodArgs args) {
            return base.Channel.GetActivityDisposition(activityVersionID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveAgent(Rendario.DataServices.Types.Agent agent, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveAgent(agent, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.Agent GetAgent(Rendario.DataServices.Types.DSID agentID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetAgent(agentID, args);
        }
        
        public void SaveRoleAgents(Rendario.DataServices.Types.DSID roleID, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToAdd, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToRemove, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveRoleAgents(roleID, agentIDsToAdd, agentIDsToRemove, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.Securable GetSecurable(Rendario.DataServices.Types.DSID securableID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSecurable(securableID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Securable> GetSecurables(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSecurables(args);
        }
        
        public Rendario.DataServices.Types.DSID SaveSecurable(Rendario.DataServices.Types.Securable securable, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveSecurable(securable, sessionHandle, args);
        }
        
        public int DeleteSecurable(Rendario.DataServices.Types.DSID securableID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteSecurable(securableID, sessionHandle, args);
        }
        
        public void SaveSecurableAgents(Rendario.DataServices.Types.DSID securableID, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToAdd, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToRemove, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveSecurableAgents(securableID, agentIDsToAdd, agentIDsToRemove, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.SaveFileReturnVals SaveFile_v2(Rendario.DataServices.Types.DsFile dsFile, Rendario.DataServices.Types.DSID activityExecID, Rendario.DataServices.Types.DSID attachToElementID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveFile_v2(dsFile, activityExecID, attachToElementID, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveThumbnail(Rendario.DataServices.Types.DsThumbnail dsThumbnail, Rendario.DataServices.Types.DSID thumbnailForFileID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveThumbnail(dsThumbnail, thumbnailForFileID, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DsThumbnail GetThumbnail(Rendario.DataServices.Types.DSID fileID, bool createIfMissing, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetThumbnail(fileID, createIfMissing, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DsFile GetFile(Rendario.DataServices.Types.DSID fileID, bool includeThumbnail, bool latestVersion, bool excludeBinaryData, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetFile(fileID, includeThumbnail, latestVersion, excludeBinaryData, args);
        }
        
        public Rendario.DataServices.Types.DsFile GetFile_ByFilepath(string filepath, bool includeThumbnail, bool excludeBinaryData, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetFile_ByFilepath(filepath, includeThumbnail, excludeBinaryData, args);
        }
        
        public Rendario.DataServices.Types.FileBinaryDataStatus GetFileBinaryDataStatus(Rendario.DataServices.Types.DSID fileID, string filepath, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetFileBinaryDataStatus(fileID, filepath, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.DsFile> GetDsFilesByActivityExecutionSubtree_v2(Rendario.DataServices.Types.DSID activityExecutionID, bool includeSoftDeleted, bool includeThumbnail, int maxRecursionDepth, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDsFilesByActivityExecutionSubtree_v2(activityExecutionID, includeSoftDeleted, includeThumbnail, maxRecursionDepth, args);
        }
        
        public byte[] GetFileBinaryData(Rendario.DataServices.Types.DSID fileID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetFileBinaryData(fileID, args);
        }
        
        public Rendario.DataServices.Types.DsFile GetScaledImage(Rendario.DataServices.Types.DSID fileID, int imageSize, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetScaledImage(fileID, imageSize, args);
        }
        
        public Rendario.DataServices.Types.DsFile GetScaledImageFromFilePath(string filePath, int imageSize, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetScaledImageFromFilePath(filePath, imageSize, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveTemLinkFile(string filePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveTemLinkFile(filePath, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveTemLinkXml(string fileContent, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveTemLinkXml(fileContent, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DsFile.FileContext GetDsFileContext(Rendario.DataServices.Types.DSID fileID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDsFileContext(fileID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ElementGroup> GetElementGroups(bool includeSoftDeleted, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementGroups(includeSoftDeleted, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ElementGroupElement> GetElementGroupElements(Rendario.DataServices.Types.DSID elementGroupID, bool includeSoftDeleted, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementGroupElements(elementGroupID, includeSoftDeleted, args);
        }
        
        public Rendario.DataServices.Types.ElementGroup GetElementGroup(Rendario.DataServices.Types.DSID elementGroupID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementGroup(elementGroupID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveElementGroup(System.Collections.Generic.List<Rendario.DataServices.Types.ElementGroupElement> elementGroupElements, Rendario.DataServices.Types.DSID elementGroupID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveElementGroup(elementGroupElements, elementGroupID, sessionHandle, args);
        }
        
        public bool DeleteElementGroup(Rendario.DataServices.Types.DSID elementGroupID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteElementGroup(elementGroupID, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.DsFile> GetDsFilesByElementGroupID(Rendario.DataServices.Types.DSID elementGroupID, bool includeSoftDeleted, bool includeThumbnail, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDsFilesByElementGroupID(elementGroupID, includeSoftDeleted, includeThumbnail, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.GenericCustomSection> GetElementCustomSections(Rendario.DataServices.Types.DSID dsid, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementCustomSections(dsid, args);
        }
        
        public Rendario.DataServices.Types.DsMetadata SaveMetadata(string metadataXml, Rendario.DataServices.Types.DSID imageId, bool cacheToDisk, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveMetadata(metadataXml, imageId, cacheToDisk, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.DsMetadata GetMetadata(Rendario.DataServices.Types.DSID metadataID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetMetadata(metadataID, args);
        }
        
        public Rendario.DataServices.Types.DsMetadata GetMetadata_ByFileID(Rendario.DataServices.Types.DSID imageId, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetMetadata_ByFileID(imageId, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.MetrologySessionActivityExecution> GetMetrologyByFileID(Rendario.DataServices.Types.DSID fileID, bool filterVisibleOnly, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetMetrologyByFileID(fileID, filterVisibleOnly, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveItem(Rendario.DataServices.Types.Item item, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveItem(item, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.ItemDictionary GetItemContents(Rendario.DataServices.Types.Item item, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetItemContents(item, args);
        }
        
        public void SaveElementLink(Rendario.DataServices.Types.DSID bElementID, Rendario.DataServices.Types.DSID aElementID, Rendario.DataServices.Types.ElementLinkType linkType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.SaveElementLink(bElementID, aElementID, linkType, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ElementLink> GetElementLinks(Rendario.DataServices.Types.DSID aElementID, Rendario.DataServices.Types.DSID bElementID, Rendario.DataServices.Types.ElementLinkType linkType, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetElementLinks(aElementID, bElementID, linkType, args);
        }
        
        public bool DeleteElementLink(Rendario.DataServices.Types.DSID bElementID, Rendario.DataServices.Types.DSID aElementID, Rendario.DataServices.Types.ElementLinkType linkType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.DeleteElementLink(bElementID, aElementID, linkType, sessionHandle, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> SearchActivityExecutions(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchActivityExecutions(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ActivityVersion> SearchActivityVersions(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchActivityVersions(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Agent> SearchAgent(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchAgent(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.DsFile> SearchDsFiles(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchDsFiles(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.ResultBase> SearchResults(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchResults(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Item> SearchItems(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchItems(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Securable> SearchSecurables(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SearchSecurables(query, args);
        }
        
        public System.Data.DataTable ExecuteSqlDataTable(string query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExecuteSqlDataTable(query, args);
        }

        public System.Data.DataTable ExecutePostgresSqlDataTable(string query, Rendario.DataServices.Types.MethodArgs args)
        {
            return base.Channel.ExecutePostgresSqlDataTable(query, args);
        }

        public string ExecuteSqlJson(string query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExecuteSqlJson(query, args);
        }
        
        public void ExecuteSql(string tsql, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.ExecuteSql(tsql, args);
        }

        public void ExecutePostgresSql(string tsql, Rendario.DataServices.Types.MethodArgs args)
        {
            base.Channel.ExecutePostgresSql(tsql, args);
        }

        public string ExecutePostgresSqlJson(string query, Rendario.DataServices.Types.MethodArgs args)
        {
            return base.Channel.ExecutePostgresSqlJson(query, args);
        }

        public System.Data.DataTable ExecuteQuery_Adhoc(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.DSID queryDSID, int queryID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExecuteQuery_Adhoc(query, queryDSID, queryID, args);
        }
        
        public System.Data.DataTable ExecuteQueryForThumbnails(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.ExecuteQueryForThumbnails(query, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.QueryDefinition> GetConfiguredDataExtracts(Rendario.DataServices.Types.DataExtractReportingRole reportingRole, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetConfiguredDataExtracts(reportingRole, args);
        }
        
        public void RequestCommandCancellation_v2(string commandUniqueID, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.RequestCommandCancellation_v2(commandUniqueID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveInstrument(Rendario.DataServices.Types.Instrument instrument, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveInstrument(instrument, sessionHandle, args);
        }
        
        public bool UpdateInstrument(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.UpdateInstrument(instrumentID, args);
        }
        
        public string SaveInstrumentConfig(string config, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveInstrumentConfig(config, args);
        }
        
        public Rendario.DataServices.Types.InstrumentEventConfigResult SaveInstrumentConfigWithResult(string config, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveInstrumentConfigWithResult(config, args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Instrument> GetInstruments(bool configuredForEventLogging, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetInstruments(configuredForEventLogging, args);
        }
        
        public string GetInstrumentConfig(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetInstrumentConfig(instrumentID, args);
        }
        
        public Rendario.DataServices.Types.InstrumentEventConfigResult GetInstrumentEventConfig(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetInstrumentEventConfig(instrumentID, args);
        }
        
        public System.Version GetServiceVersion(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetServiceVersion(args);
        }
        
        public void WaitForDSAvailability(int timeoutMilliseconds, Rendario.DataServices.Types.MethodArgs args) {
            base.Channel.WaitForDSAvailability(timeoutMilliseconds, args);
        }
        
        public Rendario.DataServices.Types.DSFeatureInfo GetDSFeatureInfo(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDSFeatureInfo(args);
        }
        
        public string GetDefaultResultsPath_v2(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetDefaultResultsPath_v2(args);
        }
        
        public System.Collections.Generic.List<Rendario.DataServices.Types.Setting> GetSettings(Rendario.DataServices.Types.SettingScope settingScope, string imageTypes, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetSettings(settingScope, imageTypes, args);
        }
        
        public System.Data.DataTable GetConfiguredSoftwareTypes(Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetConfiguredSoftwareTypes(args);
        }
        
        public bool SaveSettings(string settingsXml, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveSettings(settingsXml, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveComputer(Rendario.DataServices.Types.Computer computer, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveComputer(computer, sessionHandle, args);
        }
        
        public Rendario.DataServices.Types.Computer GetComputer(Rendario.DataServices.Types.DSID computerID, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.GetComputer(computerID, args);
        }
        
        public Rendario.DataServices.Types.DSID SaveSoftwareInstance(Rendario.DataServices.Types.SoftwareInstance softwareInstance, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args) {
            return base.Channel.SaveSoftwareInstance(softwareInstance, sessionHandle, args);
        }
    }
}
#pragma warning restore 1591
