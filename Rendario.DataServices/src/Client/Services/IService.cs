#pragma warning disable 1591

namespace Rendario.DataServices.Client.Services {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IService")]
    internal interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/EnsureCanWriteToDirectory", ReplyAction="http://tempuri.org/IService/EnsureCanWriteToDirectoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/EnsureCanWriteToDirectoryDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.EnsureCanWriteToDirectoryResponse EnsureCanWriteToDirectory(string directory, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSystemConfig", ReplyAction="http://tempuri.org/IService/SaveSystemConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSystemConfigDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SaveSystemConfigResult SaveSystemConfig(string config, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSystemConfig", ReplyAction="http://tempuri.org/IService/GetSystemConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSystemConfigDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SystemConfig GetSystemConfig(System.DateTimeOffset asOfDate, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSystemConfigDateRange", ReplyAction="http://tempuri.org/IService/GetSystemConfigDateRangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSystemConfigDateRangeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSystemConfigDateRange(System.DateTimeOffset startDtm, System.DateTimeOffset endDtm, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteSystemConfigScope", ReplyAction="http://tempuri.org/IService/DeleteSystemConfigScopeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteSystemConfigScopeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DeleteSystemConfigScopeResult DeleteSystemConfigScope(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetWebServerName_v2", ReplyAction="http://tempuri.org/IService/GetWebServerName_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetWebServerName_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetWebServerName_v2(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetWebSiteBaseAddress", ReplyAction="http://tempuri.org/IService/GetWebSiteBaseAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetWebSiteBaseAddressDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetWebSiteBaseAddress();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetWebPageRelativeAddress_v2", ReplyAction="http://tempuri.org/IService/GetWebPageRelativeAddress_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetWebPageRelativeAddress_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetWebPageRelativeAddress_v2(int pageName, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParms", ReplyAction="http://tempuri.org/IService/GetEventParmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParmsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataSet GetEventParms(System.Collections.Generic.List<long> parmIDs, bool latestOnly, System.DateTimeOffset asOfDate, System.DateTimeOffset startDate, System.DateTimeOffset endDate, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParmsByDSID", ReplyAction="http://tempuri.org/IService/GetEventParmsByDSIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParmsByDSIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataSet GetEventParmsByDSID(System.Collections.Generic.List<Rendario.DataServices.Types.DSID> parmIDs, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveEvents", ReplyAction="http://tempuri.org/IService/SaveEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveEventsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveEvents(string events, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveInstrumentEventType_v2", ReplyAction="http://tempuri.org/IService/SaveInstrumentEventType_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveInstrumentEventType_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveInstrumentEventType_v2(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.InstrumentEventType instrumentEventType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveInstrumentEvents", ReplyAction="http://tempuri.org/IService/SaveInstrumentEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveInstrumentEventsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveInstrumentEvents(Rendario.DataServices.Types.InstrumentEvents events, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExportEventParms_v2", ReplyAction="http://tempuri.org/IService/ExportEventParms_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExportEventParms_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string ExportEventParms_v2(Rendario.DataServices.Types.DSPackageInfo dsPackageInfo, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImportEventParms", ReplyAction="http://tempuri.org/IService/ImportEventParmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ImportEventParmsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void ImportEventParms(string importFilePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImportAlarms", ReplyAction="http://tempuri.org/IService/ImportAlarmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ImportAlarmsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void ImportAlarms(string importFilePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImportDsPackage", ReplyAction="http://tempuri.org/IService/ImportDsPackageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ImportDsPackageDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void ImportDsPackage(string importFilePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParmsDefinitions", ReplyAction="http://tempuri.org/IService/GetEventParmsDefinitionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParmsDefinitionsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParmsDefinitions(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParmsSummary", ReplyAction="http://tempuri.org/IService/GetEventParmsSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParmsSummaryDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParmsSummary(System.Collections.Generic.List<long> parmIDs, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParmsSummaryByDSID", ReplyAction="http://tempuri.org/IService/GetEventParmsSummaryByDSIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParmsSummaryByDSIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParmsSummaryByDSID(System.Collections.Generic.List<Rendario.DataServices.Types.DSID> parmDSIDs, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteEventParmType_v2", ReplyAction="http://tempuri.org/IService/DeleteEventParmType_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteEventParmType_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int DeleteEventParmType_v2(long parmTypeID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteAllInstrumentEventsAndConfigs", ReplyAction="http://tempuri.org/IService/DeleteAllInstrumentEventsAndConfigsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteAllInstrumentEventsAndConfigsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int DeleteAllInstrumentEventsAndConfigs(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StartDataPurgeService", ReplyAction="http://tempuri.org/IService/StartDataPurgeServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/StartDataPurgeServiceDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void StartDataPurgeService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StopDataPurgeService", ReplyAction="http://tempuri.org/IService/StopDataPurgeServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/StopDataPurgeServiceDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void StopDataPurgeService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteDataPurge_v2", ReplyAction="http://tempuri.org/IService/ExecuteDataPurge_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteDataPurge_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int ExecuteDataPurge_v2(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteDeleteFileQueue", ReplyAction="http://tempuri.org/IService/ExecuteDeleteFileQueueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteDeleteFileQueueDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int ExecuteDeleteFileQueue(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDataPurgeSubjectArea_v2", ReplyAction="http://tempuri.org/IService/GetDataPurgeSubjectArea_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDataPurgeSubjectArea_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.DataPurgeSubjectArea> GetDataPurgeSubjectArea_v2(Rendario.DataServices.Types.DataPurgeSubjectArea dataPurgeSubjectArea, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateDataPurgeSubjectArea_RetainDays_v2", ReplyAction="http://tempuri.org/IService/UpdateDataPurgeSubjectArea_RetainDays_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/UpdateDataPurgeSubjectArea_RetainDays_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int UpdateDataPurgeSubjectArea_RetainDays_v2(Rendario.DataServices.Types.DataPurgeSubjectArea dataPurgeSubjectArea, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteAllUserData_BySoftwareType_v2", ReplyAction="http://tempuri.org/IService/DeleteAllUserData_BySoftwareType_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteAllUserData_BySoftwareType_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void DeleteAllUserData_BySoftwareType_v2(string softwareType, Rendario.DataServices.Types.MethodArgs arg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDataPurgeStatus", ReplyAction="http://tempuri.org/IService/GetDataPurgeStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDataPurgeStatusDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DataPurgeStatus GetDataPurgeStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SetDataPurgeAutoStart", ReplyAction="http://tempuri.org/IService/SetDataPurgeAutoStartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SetDataPurgeAutoStartDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SetDataPurgeAutoStart(bool autoStart);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ConnectedToWinService", ReplyAction="http://tempuri.org/IService/ConnectedToWinServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ConnectedToWinServiceDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        bool ConnectedToWinService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RecompileDatabaseObject", ReplyAction="http://tempuri.org/IService/RecompileDatabaseObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/RecompileDatabaseObjectDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void RecompileDatabaseObject(string objectName, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CheckpointAll", ReplyAction="http://tempuri.org/IService/CheckpointAllResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/CheckpointAllDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void CheckpointAll(Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RegisterWebHost_v2", ReplyAction="http://tempuri.org/IService/RegisterWebHost_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/RegisterWebHost_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void RegisterWebHost_v2(string webHostName, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSites_ByRootActivityExecutionID", ReplyAction="http://tempuri.org/IService/GetSites_ByRootActivityExecutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSites_ByRootActivityExecutionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSites_ByRootActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSites_ByRootActivityExecutionIDSiteName", ReplyAction="http://tempuri.org/IService/GetSites_ByRootActivityExecutionIDSiteNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSites_ByRootActivityExecutionIDSiteNameDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSites_ByRootActivityExecutionIDSiteName(Rendario.DataServices.Types.DSID activityExecutionID, string locationName, string binaryOffsetX, string binaryOffsetY, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSites_ByTrackingID", ReplyAction="http://tempuri.org/IService/GetSites_ByTrackingIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSites_ByTrackingIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSites_ByTrackingID(string trackingID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecution_ByFileID", ReplyAction="http://tempuri.org/IService/GetActivityExecution_ByFileIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecution_ByFileIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetActivityExecution_ByFileID(Rendario.DataServices.Types.DSID fileID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetApmModules_ByUseCaseID", ReplyAction="http://tempuri.org/IService/GetApmModules_ByUseCaseIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetApmModules_ByUseCaseIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetApmModules_ByUseCaseID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetToolReadinessModules", ReplyAction="http://tempuri.org/IService/GetToolReadinessModulesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetToolReadinessModulesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetToolReadinessModules(Rendario.DataServices.Types.DSID useCaseActivityVersionID, System.Nullable<System.DateTimeOffset> asOfDtm, Rendario.DataServices.Types.ToolReadinessMethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchActivityExecutions_ByTerminalStatus", ReplyAction="http://tempuri.org/IService/SearchActivityExecutions_ByTerminalStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchActivityExecutions_ByTerminalStatusDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> SearchActivityExecutions_ByTerminalStatus(bool statusIsTerminal, System.Nullable<int> topN, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSiteImages_ByRootActivityExecutionID", ReplyAction="http://tempuri.org/IService/GetSiteImages_ByRootActivityExecutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSiteImages_ByRootActivityExecutionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSiteImages_ByRootActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecutions_ByTag", ReplyAction="http://tempuri.org/IService/GetActivityExecutions_ByTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecutions_ByTagDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> GetActivityExecutions_ByTag(string tag, int topN, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecutions_ByProcessRoles", ReplyAction="http://tempuri.org/IService/GetActivityExecutions_ByProcessRolesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecutions_ByProcessRolesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> GetActivityExecutions_ByProcessRoles(System.Collections.Generic.List<Rendario.DataServices.Types.ProcessRole> processRoles, int topN, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecutions_BeamControl", ReplyAction="http://tempuri.org/IService/GetActivityExecutions_BeamControlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecutions_BeamControlDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetActivityExecutions_BeamControl(Rendario.DataServices.Types.DSID parentActivityExecID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementsAndIdentifiersByIdentifier", ReplyAction="http://tempuri.org/IService/GetElementsAndIdentifiersByIdentifierResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementsAndIdentifiersByIdentifierDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetElementsAndIdentifiersByIdentifier(Rendario.DataServices.Types.Identifier searchIdentifierValue, Rendario.DataServices.Types.IdentifierType returnIdentifierType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLamellae", ReplyAction="http://tempuri.org/IService/GetLamellaeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetLamellaeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetLamellae(string batchID, string waferID, string containerID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLabelsByType", ReplyAction="http://tempuri.org/IService/GetLabelsByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetLabelsByTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Identifier> GetLabelsByType(Rendario.DataServices.Types.IdentifierType identifierType, string startsWith, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParms_Severity_ByActivityExecutionID", ReplyAction="http://tempuri.org/IService/GetEventParms_Severity_ByActivityExecutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParms_Severity_ByActivityExecutionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParms_Severity_ByActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParms_ByActivityExecutionID", ReplyAction="http://tempuri.org/IService/GetEventParms_ByActivityExecutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParms_ByActivityExecutionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParms_ByActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFilesAndThumbnails_ByActivityExecutionID", ReplyAction="http://tempuri.org/IService/GetFilesAndThumbnails_ByActivityExecutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetFilesAndThumbnails_ByActivityExecutionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetFilesAndThumbnails_ByActivityExecutionID(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFilesThumbnailsSites_ByRootActivityExecutionID", ReplyAction="http://tempuri.org/IService/GetFilesThumbnailsSites_ByRootActivityExecutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetFilesThumbnailsSites_ByRootActivityExecutionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetFilesThumbnailsSites_ByRootActivityExecutionID(Rendario.DataServices.Types.DSID rootActivityExecutionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParms_ByApertureVoltage", ReplyAction="http://tempuri.org/IService/GetEventParms_ByApertureVoltageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParms_ByApertureVoltageDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParms_ByApertureVoltage(System.Nullable<int> eventPropertyTypeID, System.Nullable<float> beamCurrent, System.Nullable<float> accelerationVoltage, System.Nullable<float> comparisonRangeRatio, System.Nullable<int> recordCt, System.Nullable<System.DateTime> startDtm, System.Nullable<System.DateTime> endDtm, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEventParms_ByActivityVersionID", ReplyAction="http://tempuri.org/IService/GetEventParms_ByActivityVersionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetEventParms_ByActivityVersionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetEventParms_ByActivityVersionID(Rendario.DataServices.Types.DSID eventPropertyTypeID, Rendario.DataServices.Types.DSID activityVersionID, System.Nullable<int> recordCt, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/TestConnection", ReplyAction="http://tempuri.org/IService/TestConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/TestConnectionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void TestConnection(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/TestDBConnection", ReplyAction="http://tempuri.org/IService/TestDBConnectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/TestDBConnectionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void TestDBConnection(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/TestThrowDSException", ReplyAction="http://tempuri.org/IService/TestThrowDSExceptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/TestThrowDSExceptionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void TestThrowDSException(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/TestThrowExceptionAndFaultService", ReplyAction="http://tempuri.org/IService/TestThrowExceptionAndFaultServiceResponse")]
        void TestThrowExceptionAndFaultService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/TestThrowDSExceptionWithOptions", ReplyAction="http://tempuri.org/IService/TestThrowDSExceptionWithOptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/TestThrowDSExceptionWithOptionsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void TestThrowDSExceptionWithOptions(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetServiceCulture_v2", ReplyAction="http://tempuri.org/IService/GetServiceCulture_v2Response")]
        string GetServiceCulture_v2(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveElementProperties", ReplyAction="http://tempuri.org/IService/SaveElementPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveElementPropertiesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveElementProperties(Rendario.DataServices.Types.ElementPropertyCollection properties, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementProperties", ReplyAction="http://tempuri.org/IService/GetElementPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementPropertiesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ElementPropertyCollection GetElementProperties(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StartTrace", ReplyAction="http://tempuri.org/IService/StartTraceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/StartTraceDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int StartTrace(string traceXml, string filename, int durationInMinutes, int maxFileSize, int maxFiles, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetRunningTraceFilepaths", ReplyAction="http://tempuri.org/IService/GetRunningTraceFilepathsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetRunningTraceFilepathsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<string> GetRunningTraceFilepaths(string baseTraceName, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/StopTrace", ReplyAction="http://tempuri.org/IService/StopTraceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/StopTraceDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void StopTrace(string baseTraceName, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateDSPackageInfo_v2", ReplyAction="http://tempuri.org/IService/UpdateDSPackageInfo_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSException), Action="http://tempuri.org/IService/UpdateDSPackageInfo_v2DSExceptionFault", Name="DSException", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.UpdateDSPackageInfoReturnVals UpdateDSPackageInfo_v2(Rendario.DataServices.Types.DSPackageInfo dsPackageinfo, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDSServerInfo", ReplyAction="http://tempuri.org/IService/GetDSServerInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSException), Action="http://tempuri.org/IService/GetDSServerInfoDSExceptionFault", Name="DSException", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ServerInfo GetDSServerInfo(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSiteList", ReplyAction="http://tempuri.org/IService/SaveSiteListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSiteListDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveSiteList(Rendario.DataServices.Types.SiteList siteList, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSiteList", ReplyAction="http://tempuri.org/IService/GetSiteListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSiteListDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SiteList GetSiteList(Rendario.DataServices.Types.DSID siteListID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SavePropertySet", ReplyAction="http://tempuri.org/IService/SavePropertySetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SavePropertySetDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SavePropertySet(Rendario.DataServices.Types.PropertySet propertySet, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetPropertySet", ReplyAction="http://tempuri.org/IService/GetPropertySetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetPropertySetDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.PropertySet GetPropertySet(Rendario.DataServices.Types.DSID propertySetID, byte[] md5Checksum, Rendario.DataServices.Types.SoftwareType softwareType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSampleMap", ReplyAction="http://tempuri.org/IService/SaveSampleMapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSampleMapDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveSampleMap(Rendario.DataServices.Types.SampleMap sampleMap, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSampleMap", ReplyAction="http://tempuri.org/IService/GetSampleMapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSampleMapDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SampleMap GetSampleMap(Rendario.DataServices.Types.DSID sampleMapID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveComment", ReplyAction="http://tempuri.org/IService/SaveCommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveCommentDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveComment(Rendario.DataServices.Types.DSID elementID, string comment, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetErrorNotifications", ReplyAction="http://tempuri.org/IService/GetErrorNotificationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetErrorNotificationsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetErrorNotifications(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveErrorNotifications_v2", ReplyAction="http://tempuri.org/IService/SaveErrorNotifications_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveErrorNotifications_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveErrorNotifications_v2(System.Collections.Generic.List<Rendario.DataServices.Types.ErrorNotification> errorNotifications, Rendario.DataServices.Types.MethodArgs arg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetErrorConfig_v2", ReplyAction="http://tempuri.org/IService/GetErrorConfig_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetErrorConfig_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetErrorConfig_v2(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveErrorConfig_v2", ReplyAction="http://tempuri.org/IService/SaveErrorConfig_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveErrorConfig_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveErrorConfig_v2(string xmlConfig, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteAlarms_v2", ReplyAction="http://tempuri.org/IService/DeleteAlarms_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteAlarms_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void DeleteAlarms_v2(int retainDays, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteAllAlarmsAndConfig_v2", ReplyAction="http://tempuri.org/IService/DeleteAllAlarmsAndConfig_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteAllAlarmsAndConfig_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void DeleteAllAlarmsAndConfig_v2(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ImportUecDatabase", ReplyAction="http://tempuri.org/IService/ImportUecDatabaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ImportUecDatabaseDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DataOperationActivityExecution ImportUecDatabase(Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetExportData", ReplyAction="http://tempuri.org/IService/GetExportDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetExportDataDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataSet GetExportData(System.Collections.Generic.List<Rendario.DataServices.Types.DataExport> exportItems, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetExportFile", ReplyAction="http://tempuri.org/IService/GetExportFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetExportFileDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetExportFile(Rendario.DataServices.Types.DSPackageInfo dsPackageInfo, System.Collections.Generic.List<Rendario.DataServices.Types.DataExport> dataExportList, string exportPath, string exportFileName, Rendario.DataServices.Types.MethodArgs methodArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetToolReadinessFailures", ReplyAction="http://tempuri.org/IService/GetToolReadinessFailuresResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetToolReadinessFailuresDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetToolReadinessFailures(System.DateTimeOffset start, System.DateTimeOffset end, string dbids, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetStructureTypes", ReplyAction="http://tempuri.org/IService/GetStructureTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetStructureTypesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> GetStructureTypes(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetAllStructureTypes", ReplyAction="http://tempuri.org/IService/GetAllStructureTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetAllStructureTypesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> GetAllStructureTypes(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetUsedStructureTypes", ReplyAction="http://tempuri.org/IService/GetUsedStructureTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetUsedStructureTypesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> GetUsedStructureTypes(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveStructureType", ReplyAction="http://tempuri.org/IService/SaveStructureTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveStructureTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.StructureType SaveStructureType(Rendario.DataServices.Types.StructureType structureType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteStructureType", ReplyAction="http://tempuri.org/IService/DeleteStructureTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteStructureTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void DeleteStructureType(Rendario.DataServices.Types.StructureType structureType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateStructureType", ReplyAction="http://tempuri.org/IService/UpdateStructureTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/UpdateStructureTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void UpdateStructureType(Rendario.DataServices.Types.StructureType structureType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CombineStructureTypes", ReplyAction="http://tempuri.org/IService/CombineStructureTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/CombineStructureTypesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void CombineStructureTypes(System.Collections.Generic.List<Rendario.DataServices.Types.StructureType> originalStructureTypes, Rendario.DataServices.Types.StructureType targetStructureType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveDb", ReplyAction="http://tempuri.org/IService/SaveDbResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveDbDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SaveDbResult SaveDb(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveInstrumentDiagnosticSettings", ReplyAction="http://tempuri.org/IService/SaveInstrumentDiagnosticSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveInstrumentDiagnosticSettingsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveInstrumentDiagnosticSettings(System.Collections.Generic.List<Rendario.DataServices.Types.DiagnosticSetting> diagnosticSettings, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDiagnosticModulesForUseCase", ReplyAction="http://tempuri.org/IService/GetDiagnosticModulesForUseCaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDiagnosticModulesForUseCaseDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.DiagnosticModule> GetDiagnosticModulesForUseCase(Rendario.DataServices.Types.DSID useCaseID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementDisplayProperties", ReplyAction="http://tempuri.org/IService/GetElementDisplayPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementDisplayPropertiesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetElementDisplayProperties(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveElementDisplayProperties", ReplyAction="http://tempuri.org/IService/SaveElementDisplayPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveElementDisplayPropertiesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveElementDisplayProperties(Rendario.DataServices.Types.DSID elementID, string displayPropertiesXML, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSpearData", ReplyAction="http://tempuri.org/IService/GetSpearDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSpearDataDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.SpearData> GetSpearData(System.DateTimeOffset startDtm, System.DateTimeOffset endDtm, System.Collections.Generic.List<int> dbidList, System.Collections.Generic.List<string> activityUniqueNameList, Rendario.DataServices.Types.MethodArgs args);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveRetentionPolicy", ReplyAction="http://tempuri.org/IService/SaveRetentionPolicyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveRetentionPolicyDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveRetentionPolicy(Rendario.DataServices.Types.RetentionPolicy retentionPolicy, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/BeginSession", ReplyAction="http://tempuri.org/IService/BeginSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/BeginSessionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SessionHandle BeginSession(Rendario.DataServices.Types.Session session, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteElement", ReplyAction="http://tempuri.org/IService/DeleteElementResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteElementDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int DeleteElement(Rendario.DataServices.Types.DSID elementID, bool hardDelete, Rendario.DataServices.Types.ElementType elementType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementType", ReplyAction="http://tempuri.org/IService/GetElementTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ElementType GetElementType(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetAllTags", ReplyAction="http://tempuri.org/IService/GetAllTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetAllTagsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.TagCollection GetAllTags(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetUsedTags", ReplyAction="http://tempuri.org/IService/GetUsedTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetUsedTagsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.TagCollection GetUsedTags(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTags", ReplyAction="http://tempuri.org/IService/GetTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetTagsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.TagCollection GetTags(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMetadataCustomPropertyInfo", ReplyAction="http://tempuri.org/IService/GetMetadataCustomPropertyInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetMetadataCustomPropertyInfoDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.MetadataCustomPropertyList GetMetadataCustomPropertyInfo(System.Nullable<int> propertyTypeId, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSourceInformation", ReplyAction="http://tempuri.org/IService/GetSourceInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSourceInformationDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSourceInformation(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateElementTags", ReplyAction="http://tempuri.org/IService/UpdateElementTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/UpdateElementTagsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void UpdateElementTags(Rendario.DataServices.Types.DSID elementID, Rendario.DataServices.Types.TagCollection tags, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveElementPropertyType", ReplyAction="http://tempuri.org/IService/SaveElementPropertyTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveElementPropertyTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveElementPropertyType(Rendario.DataServices.Types.ElementPropertyType elementPropertyType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementPropertyTypes", ReplyAction="http://tempuri.org/IService/GetElementPropertyTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementPropertyTypesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ElementPropertyType> GetElementPropertyTypes(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementPropertyType", ReplyAction="http://tempuri.org/IService/GetElementPropertyTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementPropertyTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ElementPropertyType GetElementPropertyType(Rendario.DataServices.Types.DSID elementPropertyTypeID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/MoveItem", ReplyAction="http://tempuri.org/IService/MoveItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/MoveItemDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void MoveItem(Rendario.DataServices.Types.DSID itemID, Rendario.DataServices.Types.DSID fromItemID, Rendario.DataServices.Types.LocationBase fromLocation, Rendario.DataServices.Types.DSID toItemID, Rendario.DataServices.Types.LocationBase toLocation, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLocators_v2", ReplyAction="http://tempuri.org/IService/GetLocators_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetLocators_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.LocationBase> GetLocators_v2(Rendario.DataServices.Types.DSID containerItemID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetContainerContents", ReplyAction="http://tempuri.org/IService/GetContainerContentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetContainerContentsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ContainerContents GetContainerContents(Rendario.DataServices.Types.Item dsItem, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetContainerItem", ReplyAction="http://tempuri.org/IService/GetContainerItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetContainerItemDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Item GetContainerItem(Rendario.DataServices.Types.Item dsItem, Rendario.DataServices.Types.Location location, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetItem_ByLabels", ReplyAction="http://tempuri.org/IService/GetItem_ByLabelsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetItem_ByLabelsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Item GetItem_ByLabels(System.Collections.Generic.List<Rendario.DataServices.Types.Identifier> labels, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetItem_ByIdentifer", ReplyAction="http://tempuri.org/IService/GetItem_ByIdentiferResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetItem_ByIdentiferDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Item GetItem_ByIdentifer(Rendario.DataServices.Types.Identifier id, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetItem_ByIdentiferAndItemType", ReplyAction="http://tempuri.org/IService/GetItem_ByIdentiferAndItemTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetItem_ByIdentiferAndItemTypeDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Item GetItem_ByIdentiferAndItemType(Rendario.DataServices.Types.Identifier id, Rendario.DataServices.Types.ItemType type, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetItem", ReplyAction="http://tempuri.org/IService/GetItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetItemDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Item GetItem(Rendario.DataServices.Types.DSID itemID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetIdentifiers", ReplyAction="http://tempuri.org/IService/GetIdentifiersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetIdentifiersDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Identifier> GetIdentifiers(Rendario.DataServices.Types.DSID identifiersID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveActivity", ReplyAction="http://tempuri.org/IService/SaveActivityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveActivityDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveActivity(Rendario.DataServices.Types.Activity activity, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivity_v2", ReplyAction="http://tempuri.org/IService/GetActivity_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivity_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Activity GetActivity_v2(Rendario.DataServices.Types.DSID activityID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveActivityVersion", ReplyAction="http://tempuri.org/IService/SaveActivityVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveActivityVersionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveActivityVersion(Rendario.DataServices.Types.ActivityVersion activityVersion, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityVersion", ReplyAction="http://tempuri.org/IService/GetActivityVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityVersionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ActivityVersion GetActivityVersion(Rendario.DataServices.Types.DSID activityVersionID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityVersions", ReplyAction="http://tempuri.org/IService/GetActivityVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityVersionsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityVersion> GetActivityVersions(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveActivityExecutions_v2", ReplyAction="http://tempuri.org/IService/SaveActivityExecutions_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveActivityExecutions_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveActivityExecutions_v2(System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> actExecs, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecutions_ByParentActivityExec_v2", ReplyAction="http://tempuri.org/IService/GetActivityExecutions_ByParentActivityExec_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecutions_ByParentActivityExec_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> GetActivityExecutions_ByParentActivityExec_v2(Rendario.DataServices.Types.ActivityExecution parentActivityExecution, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveActivityExecution_v2", ReplyAction="http://tempuri.org/IService/SaveActivityExecution_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveActivityExecution_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SaveActivityExecutionReturnVals SaveActivityExecution_v2(Rendario.DataServices.Types.ActivityExecution activityExecution, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveBeamControl", ReplyAction="http://tempuri.org/IService/SaveBeamControlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveBeamControlDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveBeamControl(Rendario.DataServices.Types.BeamControl beamControl, Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecution", ReplyAction="http://tempuri.org/IService/GetActivityExecutionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecutionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ActivityExecution GetActivityExecution(Rendario.DataServices.Types.DSID activityExecutionID, bool includeHistory, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecution_ByActivityVersionID", ReplyAction="http://tempuri.org/IService/GetActivityExecution_ByActivityVersionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecution_ByActivityVersionIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ActivityExecution GetActivityExecution_ByActivityVersionID(Rendario.DataServices.Types.DSID activityVersionID, bool includeHistory, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecution_ByActivityVersion", ReplyAction="http://tempuri.org/IService/GetActivityExecution_ByActivityVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecution_ByActivityVersionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ActivityExecution GetActivityExecution_ByActivityVersion(Rendario.DataServices.Types.DSID activityVersionID, bool includeHistory, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityExecution_ByIdentifier", ReplyAction="http://tempuri.org/IService/GetActivityExecution_ByIdentifierResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityExecution_ByIdentifierDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ActivityExecution GetActivityExecution_ByIdentifier(Rendario.DataServices.Types.Identifier identifier, bool includeHistory, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateActivityExecutionStatus", ReplyAction="http://tempuri.org/IService/UpdateActivityExecutionStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/UpdateActivityExecutionStatusDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void UpdateActivityExecutionStatus(Rendario.DataServices.Types.DSID activityExecutionID, Rendario.DataServices.Types.ActivityExecutionStatus activityExecutionStatus, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateActivityExecutionsVisibility", ReplyAction="http://tempuri.org/IService/UpdateActivityExecutionsVisibilityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/UpdateActivityExecutionsVisibilityDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void UpdateActivityExecutionsVisibility(System.Collections.Generic.List<Rendario.DataServices.Types.VisibleElement> visibilities, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDrilldown", ReplyAction="http://tempuri.org/IService/GetDrilldownResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDrilldownDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetDrilldown(Rendario.DataServices.Types.DrilldownMethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTrackingSummary", ReplyAction="http://tempuri.org/IService/GetTrackingSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetTrackingSummaryDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetTrackingSummary(Rendario.DataServices.Types.TrackingSummaryMethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSampleSummary", ReplyAction="http://tempuri.org/IService/GetSampleSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSampleSummaryDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataSet GetSampleSummary(Rendario.DataServices.Types.DSID itemID, Rendario.DataServices.Types.GetSampleSummaryMethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSampleIDs_BySampleIDHashList", ReplyAction="http://tempuri.org/IService/GetSampleIDs_BySampleIDHashListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSampleIDs_BySampleIDHashListDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetSampleIDs_BySampleIDHashList(System.Nullable<int> dbid, string sampleHashList, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetLatestRecipeDSID_ByItemLabels", ReplyAction="http://tempuri.org/IService/GetLatestRecipeDSID_ByItemLabelsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetLatestRecipeDSID_ByItemLabelsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID GetLatestRecipeDSID_ByItemLabels(string waferId, string lotId, string trackingId, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveActivityDisposition", ReplyAction="http://tempuri.org/IService/SaveActivityDispositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveActivityDispositionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveActivityDisposition(Rendario.DataServices.Types.ActivityDisposition activityDisposition, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetActivityDisposition", ReplyAction="http://tempuri.org/IService/GetActivityDispositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetActivityDispositionDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityDisposition> GetActivityDisposition(Rendario.DataServices.Types.DSID activityVersionID, Rendario.DataServices.Types.GetActivityDispositionMethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveAgent", ReplyAction="http://tempuri.org/IService/SaveAgentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveAgentDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveAgent(Rendario.DataServices.Types.Agent agent, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetAgent", ReplyAction="http://tempuri.org/IService/GetAgentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetAgentDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Agent GetAgent(Rendario.DataServices.Types.DSID agentID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveRoleAgents", ReplyAction="http://tempuri.org/IService/SaveRoleAgentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveRoleAgentsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveRoleAgents(Rendario.DataServices.Types.DSID roleID, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToAdd, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToRemove, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSecurable", ReplyAction="http://tempuri.org/IService/GetSecurableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSecurableDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Securable GetSecurable(Rendario.DataServices.Types.DSID securableID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSecurables", ReplyAction="http://tempuri.org/IService/GetSecurablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSecurablesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Securable> GetSecurables(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSecurable", ReplyAction="http://tempuri.org/IService/SaveSecurableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSecurableDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveSecurable(Rendario.DataServices.Types.Securable securable, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteSecurable", ReplyAction="http://tempuri.org/IService/DeleteSecurableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteSecurableDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        int DeleteSecurable(Rendario.DataServices.Types.DSID securableID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSecurableAgents", ReplyAction="http://tempuri.org/IService/SaveSecurableAgentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSecurableAgentsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveSecurableAgents(Rendario.DataServices.Types.DSID securableID, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToAdd, System.Collections.Generic.List<Rendario.DataServices.Types.DSID> agentIDsToRemove, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveFile_v2", ReplyAction="http://tempuri.org/IService/SaveFile_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveFile_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.SaveFileReturnVals SaveFile_v2(Rendario.DataServices.Types.DsFile dsFile, Rendario.DataServices.Types.DSID activityExecID, Rendario.DataServices.Types.DSID attachToElementID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveThumbnail", ReplyAction="http://tempuri.org/IService/SaveThumbnailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveThumbnailDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveThumbnail(Rendario.DataServices.Types.DsThumbnail dsThumbnail, Rendario.DataServices.Types.DSID thumbnailForFileID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetThumbnail", ReplyAction="http://tempuri.org/IService/GetThumbnailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetThumbnailDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsThumbnail GetThumbnail(Rendario.DataServices.Types.DSID fileID, bool createIfMissing, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFile", ReplyAction="http://tempuri.org/IService/GetFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetFileDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsFile GetFile(Rendario.DataServices.Types.DSID fileID, bool includeThumbnail, bool latestVersion, bool excludeBinaryData, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFile_ByFilepath", ReplyAction="http://tempuri.org/IService/GetFile_ByFilepathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetFile_ByFilepathDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsFile GetFile_ByFilepath(string filepath, bool includeThumbnail, bool excludeBinaryData, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFileBinaryDataStatus", ReplyAction="http://tempuri.org/IService/GetFileBinaryDataStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetFileBinaryDataStatusDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.FileBinaryDataStatus GetFileBinaryDataStatus(Rendario.DataServices.Types.DSID fileID, string filepath, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDsFilesByActivityExecutionSubtree_v2", ReplyAction="http://tempuri.org/IService/GetDsFilesByActivityExecutionSubtree_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDsFilesByActivityExecutionSubtree_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.DsFile> GetDsFilesByActivityExecutionSubtree_v2(Rendario.DataServices.Types.DSID activityExecutionID, bool includeSoftDeleted, bool includeThumbnail, int maxRecursionDepth, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFileBinaryData", ReplyAction="http://tempuri.org/IService/GetFileBinaryDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetFileBinaryDataDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        byte[] GetFileBinaryData(Rendario.DataServices.Types.DSID fileID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetScaledImage", ReplyAction="http://tempuri.org/IService/GetScaledImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetScaledImageDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsFile GetScaledImage(Rendario.DataServices.Types.DSID fileID, int imageSize, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetScaledImageFromFilePath", ReplyAction="http://tempuri.org/IService/GetScaledImageFromFilePathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetScaledImageFromFilePathDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsFile GetScaledImageFromFilePath(string filePath, int imageSize, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveTemLinkFile", ReplyAction="http://tempuri.org/IService/SaveTemLinkFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveTemLinkFileDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveTemLinkFile(string filePath, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveTemLinkXml", ReplyAction="http://tempuri.org/IService/SaveTemLinkXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveTemLinkXmlDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveTemLinkXml(string fileContent, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDsFileContext", ReplyAction="http://tempuri.org/IService/GetDsFileContextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDsFileContextDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsFile.FileContext GetDsFileContext(Rendario.DataServices.Types.DSID fileID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementGroups", ReplyAction="http://tempuri.org/IService/GetElementGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementGroupsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ElementGroup> GetElementGroups(bool includeSoftDeleted, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementGroupElements", ReplyAction="http://tempuri.org/IService/GetElementGroupElementsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementGroupElementsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ElementGroupElement> GetElementGroupElements(Rendario.DataServices.Types.DSID elementGroupID, bool includeSoftDeleted, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementGroup", ReplyAction="http://tempuri.org/IService/GetElementGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementGroupDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ElementGroup GetElementGroup(Rendario.DataServices.Types.DSID elementGroupID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveElementGroup", ReplyAction="http://tempuri.org/IService/SaveElementGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveElementGroupDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveElementGroup(System.Collections.Generic.List<Rendario.DataServices.Types.ElementGroupElement> elementGroupElements, Rendario.DataServices.Types.DSID elementGroupID, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteElementGroup", ReplyAction="http://tempuri.org/IService/DeleteElementGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteElementGroupDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        bool DeleteElementGroup(Rendario.DataServices.Types.DSID elementGroupID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDsFilesByElementGroupID", ReplyAction="http://tempuri.org/IService/GetDsFilesByElementGroupIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDsFilesByElementGroupIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.DsFile> GetDsFilesByElementGroupID(Rendario.DataServices.Types.DSID elementGroupID, bool includeSoftDeleted, bool includeThumbnail, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementCustomSections", ReplyAction="http://tempuri.org/IService/GetElementCustomSectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementCustomSectionsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.GenericCustomSection> GetElementCustomSections(Rendario.DataServices.Types.DSID dsid, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveMetadata", ReplyAction="http://tempuri.org/IService/SaveMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveMetadataDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsMetadata SaveMetadata(string metadataXml, Rendario.DataServices.Types.DSID imageId, bool cacheToDisk, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMetadata", ReplyAction="http://tempuri.org/IService/GetMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetMetadataDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsMetadata GetMetadata(Rendario.DataServices.Types.DSID metadataID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMetadata_ByFileID", ReplyAction="http://tempuri.org/IService/GetMetadata_ByFileIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetMetadata_ByFileIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DsMetadata GetMetadata_ByFileID(Rendario.DataServices.Types.DSID imageId, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMetrologyByFileID", ReplyAction="http://tempuri.org/IService/GetMetrologyByFileIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetMetrologyByFileIDDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.MetrologySessionActivityExecution> GetMetrologyByFileID(Rendario.DataServices.Types.DSID fileID, bool filterVisibleOnly, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveItem", ReplyAction="http://tempuri.org/IService/SaveItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveItemDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveItem(Rendario.DataServices.Types.Item item, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetItemContents", ReplyAction="http://tempuri.org/IService/GetItemContentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetItemContentsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.ItemDictionary GetItemContents(Rendario.DataServices.Types.Item item, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveElementLink", ReplyAction="http://tempuri.org/IService/SaveElementLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveElementLinkDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void SaveElementLink(Rendario.DataServices.Types.DSID bElementID, Rendario.DataServices.Types.DSID aElementID, Rendario.DataServices.Types.ElementLinkType linkType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetElementLinks", ReplyAction="http://tempuri.org/IService/GetElementLinksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetElementLinksDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ElementLink> GetElementLinks(Rendario.DataServices.Types.DSID aElementID, Rendario.DataServices.Types.DSID bElementID, Rendario.DataServices.Types.ElementLinkType linkType, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteElementLink", ReplyAction="http://tempuri.org/IService/DeleteElementLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/DeleteElementLinkDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        bool DeleteElementLink(Rendario.DataServices.Types.DSID bElementID, Rendario.DataServices.Types.DSID aElementID, Rendario.DataServices.Types.ElementLinkType linkType, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchActivityExecutions", ReplyAction="http://tempuri.org/IService/SearchActivityExecutionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchActivityExecutionsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityExecution> SearchActivityExecutions(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchActivityVersions", ReplyAction="http://tempuri.org/IService/SearchActivityVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchActivityVersionsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ActivityVersion> SearchActivityVersions(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchAgent", ReplyAction="http://tempuri.org/IService/SearchAgentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchAgentDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Agent> SearchAgent(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchDsFiles", ReplyAction="http://tempuri.org/IService/SearchDsFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchDsFilesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.DsFile> SearchDsFiles(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchResults", ReplyAction="http://tempuri.org/IService/SearchResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchResultsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.ResultBase> SearchResults(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchItems", ReplyAction="http://tempuri.org/IService/SearchItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchItemsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Item> SearchItems(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchSecurables", ReplyAction="http://tempuri.org/IService/SearchSecurablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SearchSecurablesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Securable> SearchSecurables(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteSqlDataTable", ReplyAction="http://tempuri.org/IService/ExecuteSqlDataTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteSqlDataTableDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable ExecuteSqlDataTable(string query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecutePostgresSqlDataTable", ReplyAction="http://tempuri.org/IService/ExecutePostgresSqlDataTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecutePostgresSqlDataTableDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable ExecutePostgresSqlDataTable(string query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteSqlJson", ReplyAction="http://tempuri.org/IService/ExecuteSqlJsonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteSqlJsonDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string ExecuteSqlJson(string query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteSql", ReplyAction="http://tempuri.org/IService/ExecuteSqlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteSqlDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void ExecuteSql(string tsql, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecutePostgresSql", ReplyAction="http://tempuri.org/IService/ExecutePostgresSqlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecutePostgresSqlDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void ExecutePostgresSql(string tsql, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecutePostgresSqlJson", ReplyAction="http://tempuri.org/IService/ExecutePostgresSqlJsonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecutePostgresSqlJsonDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string ExecutePostgresSqlJson(string query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteQuery_Adhoc", ReplyAction="http://tempuri.org/IService/ExecuteQuery_AdhocResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteQuery_AdhocDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable ExecuteQuery_Adhoc(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.DSID queryDSID, int queryID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/ExecuteQueryForThumbnails", ReplyAction="http://tempuri.org/IService/ExecuteQueryForThumbnailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/ExecuteQueryForThumbnailsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable ExecuteQueryForThumbnails(Rendario.DataServices.Types.Query query, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetConfiguredDataExtracts", ReplyAction="http://tempuri.org/IService/GetConfiguredDataExtractsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetConfiguredDataExtractsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.QueryDefinition> GetConfiguredDataExtracts(Rendario.DataServices.Types.DataExtractReportingRole reportingRole, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/RequestCommandCancellation_v2", ReplyAction="http://tempuri.org/IService/RequestCommandCancellation_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/RequestCommandCancellation_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void RequestCommandCancellation_v2(string commandUniqueID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveInstrument", ReplyAction="http://tempuri.org/IService/SaveInstrumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveInstrumentDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveInstrument(Rendario.DataServices.Types.Instrument instrument, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/UpdateInstrument", ReplyAction="http://tempuri.org/IService/UpdateInstrumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/UpdateInstrumentDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        bool UpdateInstrument(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveInstrumentConfig", ReplyAction="http://tempuri.org/IService/SaveInstrumentConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveInstrumentConfigDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string SaveInstrumentConfig(string config, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveInstrumentConfigWithResult", ReplyAction="http://tempuri.org/IService/SaveInstrumentConfigWithResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveInstrumentConfigWithResultDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.InstrumentEventConfigResult SaveInstrumentConfigWithResult(string config, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetInstruments", ReplyAction="http://tempuri.org/IService/GetInstrumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetInstrumentsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Instrument> GetInstruments(bool configuredForEventLogging, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetInstrumentConfig", ReplyAction="http://tempuri.org/IService/GetInstrumentConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetInstrumentConfigDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetInstrumentConfig(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetInstrumentEventConfig", ReplyAction="http://tempuri.org/IService/GetInstrumentEventConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetInstrumentEventConfigDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.InstrumentEventConfigResult GetInstrumentEventConfig(Rendario.DataServices.Types.DSID instrumentID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetServiceVersion", ReplyAction="http://tempuri.org/IService/GetServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSException), Action="http://tempuri.org/IService/GetServiceVersionDSExceptionFault", Name="DSException", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Version GetServiceVersion(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WaitForDSAvailability", ReplyAction="http://tempuri.org/IService/WaitForDSAvailabilityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/WaitForDSAvailabilityDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        void WaitForDSAvailability(int timeoutMilliseconds, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDSFeatureInfo", ReplyAction="http://tempuri.org/IService/GetDSFeatureInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSException), Action="http://tempuri.org/IService/GetDSFeatureInfoDSExceptionFault", Name="DSException", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSFeatureInfo GetDSFeatureInfo(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDefaultResultsPath_v2", ReplyAction="http://tempuri.org/IService/GetDefaultResultsPath_v2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetDefaultResultsPath_v2DSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        string GetDefaultResultsPath_v2(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSettings", ReplyAction="http://tempuri.org/IService/GetSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetSettingsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Collections.Generic.List<Rendario.DataServices.Types.Setting> GetSettings(Rendario.DataServices.Types.SettingScope settingScope, string imageTypes, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetConfiguredSoftwareTypes", ReplyAction="http://tempuri.org/IService/GetConfiguredSoftwareTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetConfiguredSoftwareTypesDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        System.Data.DataTable GetConfiguredSoftwareTypes(Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSettings", ReplyAction="http://tempuri.org/IService/SaveSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSettingsDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        bool SaveSettings(string settingsXml, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveComputer", ReplyAction="http://tempuri.org/IService/SaveComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveComputerDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveComputer(Rendario.DataServices.Types.Computer computer, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetComputer", ReplyAction="http://tempuri.org/IService/GetComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/GetComputerDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.Computer GetComputer(Rendario.DataServices.Types.DSID computerID, Rendario.DataServices.Types.MethodArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveSoftwareInstance", ReplyAction="http://tempuri.org/IService/SaveSoftwareInstanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Rendario.DataServices.Types.DSFault), Action="http://tempuri.org/IService/SaveSoftwareInstanceDSFaultFault", Name="DSFault", Namespace="http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types")]
        Rendario.DataServices.Types.DSID SaveSoftwareInstance(Rendario.DataServices.Types.SoftwareInstance softwareInstance, Rendario.DataServices.Types.SessionHandle sessionHandle, Rendario.DataServices.Types.MethodArgs args);
    }
}

#pragma warning restore 1591
