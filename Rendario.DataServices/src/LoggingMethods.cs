using System.Collections.Generic;
using System;
using System.Linq;
using System.ServiceModel;
using System.Data;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    /// <summary>
    /// Encapsulates calls to methods related to Measurement and Diagnostics. GetEventParms is primary method for retrieving events from the Intrument Logging database.
    /// </summary>
    public class LoggingMethods
    {
        private readonly Service service;

        internal LoggingMethods(Service svc)
        {
            service = svc;
        }

        /// <summary>
        /// Gets events (Instrument.Event entities, selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables).
        /// </summary>
        /// <param name="parmIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <param name="latestOnly">True gets most recent values for events; asOfDate param can set max ParmTimeStamp. Start and end date parms are ignored.</param>
        /// <param name="asOfDate">If latestOnly is true then use this value to find ParmTimeStamp that is closest this value and less than or equal to this value.</param>
        /// <param name="startDate">If latestOnly is false then use this value to find ParmTimestamp &gt;= this value.</param>
        /// <param name="endDate">If latestOnly is false then use this value to find ParmTimeStamp &lt;= this value.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        [Obsolete("Use GetEventParms with DSID collection for full functionality. This method does not support version 2 and greater servers.", false)]
        public DataSet GetEventParms(List<long> parmIDs, bool latestOnly, DateTimeOffset asOfDate, DateTimeOffset startDate, DateTimeOffset endDate)
        {
            return (DataSet)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetEventParms(parmIDs, latestOnly, asOfDate, startDate, endDate, null), service);
        }

        /// <summary>
        /// Gets events (Instrument.Event entities, selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables).
        /// Currently multiple DBIDs are not supported, and throws DSException if values greater than 1 are found.
        /// </summary>
        /// <param name="parmDSIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <param name="latestOnly">True gets most recent values for events; asOfDate param can set max ParmTimeStamp. Start and end date parms are ignored.</param>
        /// <param name="asOfDate">If latestOnly is true then use this value to find values with ParmTimeStamp that is closest to this value and less than or equal to this value.</param>
        /// <param name="startDate">If latestOnly is false then use this value to find ParmTimeStamp &gt;= this value.</param>
        /// <param name="endDate">If latestOnly is false then use this value to find ParmTimeStamp &lt;= this value.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParms(List<DSID> parmDSIDs, bool latestOnly, DateTimeOffset asOfDate, DateTimeOffset startDate, DateTimeOffset endDate)
        {
            // This version check is a call to the server, unlike GetEventParmsSummary, which reads
            // service.ServiceVersion.
            if (service.SystemMethods.GetServiceVersion() < KnownVersion.VersionLegacyDbidSupport)
            {
                // Delegates to v1 server method using legacy ID values.
                List<long> parmIDs = convertDsidListToIDList(parmDSIDs);
                return GetEventParms(parmIDs, latestOnly, asOfDate, startDate, endDate);
            }

            // The DSID list travels as its own argument, not inside args. The date fields are sent
            // even when latestOnly makes the server ignore them.
            GetEventParmsByDSIDMethodArgs args = new GetEventParmsByDSIDMethodArgs()
                {LatestOnly = latestOnly, AsOfDate = asOfDate, StartDate = startDate, EndDate = endDate, EntryAssemblyName = service.EntryAssemblyName};
            return (DataSet) ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetEventParmsByDSID(parmDSIDs, args), service);
        }


        /// <summary>
        /// Gets events (Instrument.Event entities), selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables.
        /// </summary>
        /// <param name="parmIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParmsLatest(List<long> parmIDs)
        {
            // MinValue fills the unused date arguments. With latestOnly true, asOfDate = MinValue
            // is passed as is, and how the server treats it is up to the server.
            return GetEventParms(parmIDs, true, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue);
        }


        /// <summary>
        /// Gets events (Instrument.Event entities), selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables.
        /// </summary>
        /// <param name="parmDSIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParmsLatest(List<DSID> parmDSIDs)
        {
            return GetEventParms(parmDSIDs, true, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue);
        }



        /// <summary>
        /// Gets events (Instrument.Event entities), selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables.
        /// </summary>
        /// <param name="parmIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <param name="asOfDate">Use this value to find ParmTimeStamp that is closest this value and less than or equal to this value.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParmsLatest(List<long> parmIDs, DateTimeOffset asOfDate)
        {
            return GetEventParms(parmIDs, true, asOfDate, DateTimeOffset.MinValue, DateTimeOffset.MinValue);
        }


        /// <summary>
        /// Gets events (Instrument.Event entities), selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables.
        /// </summary>
        /// <param name="parmDSIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <param name="asOfDate">Use this value to find ParmTimeStamp that is closest this value and less than or equal to this value.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParmsLatest(List<DSID> parmDSIDs, DateTimeOffset asOfDate)
        {
            return GetEventParms(parmDSIDs, true, asOfDate, DateTimeOffset.MinValue, DateTimeOffset.MinValue);
        }


        /// <summary>
        /// Gets events (Instrument.Event entities), selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables.
        /// </summary>
        /// <param name="parmIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <param name="startDate">Use this value to find ParmTimestamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find ParmTimeStamp &lt;= this value.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParmsByDate(List<long> parmIDs, DateTimeOffset startDate, DateTimeOffset endDate)
        {
            // asOfDate is ignored when latestOnly is false, so MinValue only fills the slot.
            return GetEventParms(parmIDs, false, DateTimeOffset.MinValue, startDate, endDate);
        }


        /// <summary>
        /// Gets events (Instrument.Event entities), selecting from InstrumentEvent, InstrumentEventParm and InstrumenteventParmType database tables.
        /// </summary>
        /// <param name="parmDSIDs">ParmTypeIDs that are retrieved. This method does not support values greater than 1.</param>
        /// <param name="startDate">Use this value to find ParmTimestamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find ParmTimeStamp &lt;= this value.</param>
        /// <returns>Typed data set containing retrieved data. 2 tables: Tables[0] contains event data. Tables[1] contains parm data for the events.</returns>
        public DataSet GetEventParmsByDate(List<DSID> parmDSIDs, DateTimeOffset startDate, DateTimeOffset endDate)
        {
            return GetEventParms(parmDSIDs, false, DateTimeOffset.MinValue, startDate, endDate);
        }


        /// <summary>
        /// Gets a list of event parm definitions associated with an instrument.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument.</param>
        /// <returns>DataTable of EventParmType rows.</returns>
        public DataTable GetEventParmsDefinitions(DSID instrumentID)
        {
            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetEventParmsDefinitions(instrumentID, null), service);
        }

        /// <summary>
        /// Gets a DataTable containing summary information about specified event parameters.
        /// </summary>
        /// <param name="parmIDs">Legacy integer IDs that are retrieved</param>
        /// <returns>Summary information about an individual ParmType, including MostRecentValue.</returns>
        [Obsolete("Use GetEventParmsSummary with DSID collection for full functionality.", false)]
        public DataTable GetEventParmsSummary(List<long> parmIDs)
        {
            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetEventParmsSummary(parmIDs, null), service);
        }

        /// <summary>
        /// Gets a DataTable containing summary information about specified event parameters.
        /// </summary>
        /// <param name="parmDSIDs">DSIDs are retrieved</param>
        /// <returns>Summary information about an individual ParmType, including MostRecentValue.</returns>
        public DataTable GetEventParmsSummary(List<DSID> parmDSIDs)
        {
            // This path reads the cached ServiceVersion rather than calling GetServiceVersion as
            // GetEventParms does.
            if (service.ServiceVersion < KnownVersion.VersionLegacyDbidSupport)
            {
                // Delegates to v1 server method using legacy ID values.
                var parmIDs = convertDsidListToIDList(parmDSIDs);
                return GetEventParmsSummary(parmIDs);
            }

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetEventParmsSummaryByDSID(parmDSIDs, null), service);
        }

        /// <summary>
        /// Converts DSIDs to legacy long IDs in the same order. It throws on the first DSID whose
        /// DBID is above 1, so no partial list is returned. A null list throws when the loop
        /// starts, and an empty list gives an empty list.
        /// </summary>
        private List<long> convertDsidListToIDList(List<DSID> dsidList)
        {
            var retlist = new List<long>();
            foreach (var dsid in dsidList)
            {
                if (dsid.DBID > DSID.DefaultDbid)
                    throw new DSException($"Not Supported, Server version must be at least {KnownVersion.VersionLegacyDbidSupport}");
                retlist.Add(dsid.IntValue);
            }
            return retlist;
        }

        /// <summary>
        /// Gets a summary of event paramaters with a root target ActivityExecutionID
        /// </summary>
        public DataTable GetEventParms_ByActivityExecutionID(DSID activityExecutionID)
        {
            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetEventParms_ByActivityExecutionID(activityExecutionID, null), service);
        }

        #region Measurement Mutator methods

        /// <summary>
        /// Saves Begin, End and Auto events through the specified channel. These event types only affect one instrument.
        /// </summary>
        /// <param name="events">Events serialized to string. These only affect 1 instrument.</param>
        public void SaveEvents(string events)
        {
            ServiceHelper.ExecServiceMethod(() =>
                {
                    // No session handle is passed for string-serialized events, unlike
                    // SaveEvents(InstrumentEvents, bool).
                    service.ServiceProxy.SaveEvents(events, null);
                }, service);
        }

        /// <summary>
        /// Add event definitions to existing instrument event definitions.This method WILL NOT remove existing instrument event definitions. If an event definition already exists for a parm with a given ID, it will be updated. Otherwise, the given definition will be added.
        /// </summary>
        /// <param name="events">Parameter definitions to save.</param>
        /// <param name="skipUnknownParameters">If true, service implementations should skip saving parameter instances whose types are not allowed for the specified instrument. If false an exception should be thrown if unknown parameters are encountered. Default false.</param>
        public void SaveEvents(InstrumentEvents events, bool skipUnknownParameters)
        {
            // Both checks run before any server call, so an invalid batch never reaches the
            // service. A null events object throws a NullReferenceException here, not an
            // ArgumentException.
            if (DSID.IsNullOrEmpty(events.InstrumentID))
            {
                throw new ArgumentException("Events must have InstrumentID property set.");
            }
            if (events.Events.Count < 1)
            {
                throw new ArgumentException("Events collection must have at least one Event to save.");
            }

            var saveInstEventsArgs = new SaveInstrumentEventsMethodArgs() { SkipUnknownProperties = skipUnknownParameters, EntryAssemblyName = service.EntryAssemblyName };
            ServiceHelper.ExecServiceMethod(() =>
            {
                // The current service.SessionHandle is sent, so it is null unless BeginSession was
                // called first.
                service.ServiceProxy.SaveInstrumentEvents(events, service.SessionHandle, saveInstEventsArgs);
            }, service);
        }

        /// <summary>
        /// Add InstrumentEvents to logging database. See SaveEvents(InstrumentEvents events, bool skipUnknownParameters).
        /// </summary>
        public void SaveEvents(InstrumentEvents events)
        {
            SaveEvents(events, false);
        }

        /// <summary>
        /// Saves one event with Instrument target.
        /// </summary>
        public void SaveEvent(InstrumentEvent instrumentEvent, DSID instrumentID, DSID activityExecutionID, bool skipUnknownParameters)
        {
            if (instrumentEvent == null)
            {
                throw new ArgumentNullException("instrumentEvent");
            }
            if (DSID.IsNullOrEmpty(instrumentID))
            {
                throw new ArgumentNullException("instrumentID", $"Instrument ID must be a valid DSID.");
            }
            // A null activityExecutionID is allowed, meaning no activity. A non-null but empty
            // DSID is rejected.
            if (null != activityExecutionID && DSID.IsNullOrEmpty(activityExecutionID))
            {
                throw new ArgumentException("activityExecutionID was provided but is not valid. Activity Execution must be saved before this call.", "activityExecutionID");
            }

            // The single event is wrapped in a batch so it goes through the same validation and
            // save path as a batch.
            var events = new InstrumentEvents() { ActivityExecutionID = activityExecutionID, InstrumentID = instrumentID };
            events.Events.Add(instrumentEvent);
            SaveEvents(events, skipUnknownParameters);
        }

        /// <summary>
        /// Saves one event with Instrument target.
        /// </summary>
        public void SaveEvent(InstrumentEvent instrumentEvent, DSID instrumentID, DSID activityExecutionID)
        {
            SaveEvent(instrumentEvent, instrumentID, activityExecutionID, false);
        }



        /// <summary>
        /// Adds events from a file directory on a server to the Logging database from a export or work package file. Files must be visible by server service. Working copies of package files are deleted.
        /// </summary>
        /// <param name="importFilePath">UNC path to work package or export file that has events stored in it.</param>
        public void ImportEventParms(string importFilePath)
        {
            // Defaults to deleting the working copy on the server after import.
            ImportEventParms(importFilePath, true);
        }


        /// <summary>
        /// Adds events from a file directory on a server to the Logging database from a export or work package file. Files must be visible by server service.
        /// </summary>
        /// <param name="importFilePath">UNC path to work package or export file that has events stored in it.</param>
        /// <param name="deleteWorkingCopy">If false then an archive of the exported or working copy (source) is saved with post fix archive timestamp date.</param>
        public void ImportEventParms(string importFilePath, bool deleteWorkingCopy)
        {
            ImportEventParms(importFilePath, deleteWorkingCopy, null);
        }

        /// <summary>
        /// Adds events from a file directory on a server to the Logging database from a export or work package file. Files must be visible by server service.
        /// </summary>
        /// <param name="importFilePath">UNC path to work package or export file that has events stored in it.</param>
        /// <param name="deleteWorkingCopy">If false then an archive of the exported or working copy (source) is saved with post fix archive timestamp date.</param>
        /// <param name="instrument">Optional param passed to server that is used to file instrument data when it is unavailable in file being imported.</param>
        public void ImportEventParms(string importFilePath, bool deleteWorkingCopy, Instrument instrument)
        {
            // A local, non-UNC path is accepted only when the service runs locally, because the
            // server must be able to reach the file itself.
            if (DsFile.GetFileProtocolType(importFilePath) == FileProtocolType.UNC || service.IsLocal)
            {
                ImportEventParmsMethodArgs args = new ImportEventParmsMethodArgs()
                    { DeleteWorkingCopy = deleteWorkingCopy, Instrument = instrument, EntryAssemblyName = service.EntryAssemblyName };
                // A new, empty SessionHandle is sent instead of service.SessionHandle, so the
                // import does not carry the current session.
                var session = new SessionHandle();

                ServiceHelper.ExecServiceMethod(() =>
                    {
                        service.ServiceProxy.ImportEventParms(importFilePath, session, args);
                    }, service
                    );
            }
            else
            {
                // A non-UNC path with a remote service throws here before any server call.
                throw new NotImplementedException("Service must be local when importing a local file path.");
            }

        }

        #endregion

        #region Export and import

        /// <summary>
        /// Exports recent values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported.</param>
        /// <param name="parmIDs">IDs of the parameter values to export.</param>
        /// <param name="exportFilePath">Full local path where the export files will be located. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(DSID instrumentID, List<long> parmIDs, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            // Overloads without instrumentID pass null, and overloads without parmIDs pass null,
            // leaving the server to decide what an absent filter selects.
            return ExportEventParms(instrumentID, parmIDs, true, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported.</param>
        /// <param name="parmIDs">IDs of the params to get events associated with</param>
        /// <param name="asOfDate">Use this value to find values with TimeStamp that is closest this value and less than or equal to this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(DSID instrumentID, List<long> parmIDs, DateTimeOffset asOfDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(instrumentID, parmIDs, true, asOfDate, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported.</param>
        /// <param name="parmIDs">IDs of the params to get events associated with</param>
        /// <param name="startDate">Use this value to find TimeStamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find TimeStamp &lt;= this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsByDate(DSID instrumentID, List<long> parmIDs, DateTimeOffset startDate, DateTimeOffset endDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(instrumentID, parmIDs, false, DateTimeOffset.MinValue, startDate, endDate, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports recent values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="parmIDs">IDs of the params to get events associated with</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(List<long> parmIDs, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(null, parmIDs, true, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="parmIDs">IDs of the params to get events associated with</param>
        /// <param name="asOfDate">Use this value to find values with TimeStamp that is closest this value and less than or equal to this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(List<long> parmIDs, DateTimeOffset asOfDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(null, parmIDs, true, asOfDate, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="parmIDs">IDs of the params to get events associated with</param>
        /// <param name="startDate">Use this value to find TimeStamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find TimeStamp &lt;= this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsByDate(List<long> parmIDs, DateTimeOffset startDate, DateTimeOffset endDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(null, parmIDs, false, DateTimeOffset.MinValue, startDate, endDate, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports recent values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(DSID instrumentID, string exportFilePath, string fileName, ref DSPackageInfo dsPackageInfo)
        {
            // The ref modifier has no effect here. The callee gets the value, and any default
            // package info it looks up is not written back to the caller.
            return ExportEventParms(instrumentID, null, true, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported.</param>
        /// <param name="asOfDate">Use this value to find values with TimeStamp that is closest this value and less than or equal to this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(DSID instrumentID, DateTimeOffset asOfDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(instrumentID, null, true, asOfDate, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported.</param>
        /// <param name="startDate">Use this value to find TimeStamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find TimeStamp &lt;= this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsByDate(DSID instrumentID, DateTimeOffset startDate, DateTimeOffset endDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(instrumentID, null, false, DateTimeOffset.MinValue, startDate, endDate, exportFilePath, fileName, dsPackageInfo);
        }

        /// <summary>
        /// Exports recent values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(null, null, true, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for all instrument event parameters to the specified package file.
        /// </summary>
        /// <param name="asOfDate">Use this value to find values with TimeStamp that is closest this value and less than or equal to this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsLatest(DateTimeOffset asOfDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(null, null, true, asOfDate, DateTimeOffset.MinValue, DateTimeOffset.MinValue, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for all instrument event parameters to the specified package file.
        /// </summary>
        /// <param name="startDate">Use this value to find TimeStamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find TimeStamp &lt;= this value.</param>
        /// <param name="exportFilePath">Local path to the folder that the export files are stored in. Either local path, or a UNC path could be specified here. If fileName param is empty this param will include the desired file name; otherwise, just the path should be specified.</param>
        /// <param name="fileName">Desired name of the export file. WorkingPackageType.FullPathPlusExt, e.g. "My Activity Package.zip"</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParmsByDate(DateTimeOffset startDate, DateTimeOffset endDate, string exportFilePath, string fileName, DSPackageInfo dsPackageInfo)
        {
            return ExportEventParms(null, null, false, DateTimeOffset.MinValue, startDate, endDate, exportFilePath, fileName, dsPackageInfo);
        }


        /// <summary>
        /// Exports values for specified parameters to the specified package file.
        /// </summary>
        /// <param name="instrumentID">DSID of the instrument whose events are exported. Use DSID.Empty or DSID.Null if no filtering by instrument is desired.</param>
        /// <param name="parmIDs">IDs of the params to get events associated with</param>
        /// <param name="latestOnly">True gets most recent values; start and end dates are then ignored.</param>
        /// <param name="asOfDate">Use this value to find values with TimeStamp that is closest this value and less than or equal to this value.</param>
        /// <param name="startDate">Use this value to find TimeStamp &gt;= this value.</param>
        /// <param name="endDate">Use this value to find TimeStamp &lt;= this value.</param>
        /// <param name="exportPath">Local or UNC path to the folder that the export files are stored in.</param>
        /// <param name="fileName">Desired name of the export file. If null, file name of imported file is used.</param>
        /// <param name="dsPackageInfo">Data Service package procotol information specifies how to open and save the data package file.</param>
        /// <returns>Full UNC path of the export file on the server.</returns>
        public string ExportEventParms(DSID instrumentID, List<long> parmIDs, bool latestOnly, DateTimeOffset asOfDate, DateTimeOffset startDate, DateTimeOffset endDate, string exportPath, string fileName, DSPackageInfo dsPackageInfo)
        {
            var args = new GetEventParmsMethodArgs()
            {
                InstrumentID = instrumentID,
                ParmIDs = parmIDs,
                LatestOnly = latestOnly,
                AsOfDate = asOfDate,
                StartDate = startDate,
                EndDate = endDate,
                ExportPath = exportPath,
                FileName = fileName,
                EntryAssemblyName = service.EntryAssemblyName
             };

            try
            {
                // When no package info is given, the default for instrument events is looked up. A
                // failure in that lookup is swallowed and null is sent, leaving the choice to the
                // server.
                if (dsPackageInfo == null)
                {
                    dsPackageInfo = service.DSEnvironmentMethods.GetDSPackageInfo(DSPackageContentInfo.DSPackageContentType.InstrumentEvents);
                }
            }
            catch
            {
                dsPackageInfo = null;
            }

            // The server returns the full UNC path of the written export file.
            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.ExportEventParms_v2(dsPackageInfo, args), service);
        }

        /// <summary>
        /// Deletes specified parameter values from the instrument logging database.
        /// </summary>
        /// <param name="parmTypeID">Parameter type ID of the values to be deleted.</param>
        /// No instrument is specified because parm type implicitly identifies its owner.
        /// <returns>Count of the records deleted.</returns>
        public int DeleteEventParmType(long parmTypeID)
        {
            // Returns the server's count of deleted records, cast to int.
            return (int)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.DeleteEventParmType_v2(parmTypeID, service.GetMethodArgsWithEntryAssembly()), service);
        }

        /// <summary>
        /// Deletes all parameters, events, and configurations associated with all instruments from the logging database.
        /// </summary>
        /// <returns>Count of the records deleted.</returns>
        public int DeleteAllInstrumentEventsAndConfigs()
        {
            // Clears every instrument's events and configurations, not those of one instrument. No
            // confirmation is asked on the client side.
            return (int)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.DeleteAllInstrumentEventsAndConfigs(service.GetMethodArgsWithEntryAssembly()), service);
        }


        #endregion

    }
}
