namespace Rendario.DataServices
{
    using System;
    using System.Diagnostics;
    using System.Data;
    using System.Collections.Generic;
    using System.IO;
    using Rendario.DataServices.Types;
    using System.Reflection;
    using System.ServiceModel;

    /// <summary>
    /// Represents a set of operations affecting the data services platform itself.
    /// </summary>
    public class SystemMethods
    {
        /// <summary>
        /// Every call below goes through ServiceHelper with this instance, and ServiceHelper may
        /// call ReInit on it between attempts.
        /// </summary>
        private readonly Service _service;
        /// <summary>
        /// Cached results path. Null means it has not been fetched yet.
        /// </summary>
        private string _defaultResultsPath;

        internal SystemMethods(Service svc)
        {
            _service = svc;
        }

        /// <summary>
        /// This is the version of the assembly holding this class, not the version of the calling
        /// program.
        /// </summary>
        private static Version getDSALVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Gets the version of the running data services service.
        /// </summary>
        /// <returns>The data services version instance.</returns>
        public Version GetServiceVersion()
        {
            return (Version)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetServiceVersion(_service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Waits for the Data Services service to become available.
        /// </summary>
        public void WaitForDSAvailability(int timeoutMilliseconds)
        {
            ServiceHelper.ExecServiceMethod(() => _service.ServiceProxy.WaitForDSAvailability(timeoutMilliseconds, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Indicates if the currently executing DSAL version is compatible with the version of the Data Services Service with which it is attempting to interact.
        /// </summary>
        /// <param name="serviceVersion">The service version on which to test compatibility.</param>
        /// <returns>True if the DSAL is compatible with the specified service version.</returns>
        public bool DSALVersionIsServiceCompatible(Version serviceVersion)
        {
            Version dsalVersion = getDSALVersion();
            return serviceVersion >= dsalVersion;
        }

        /// <summary>
        /// Indicates if the currently executing DSAL version is compatible with the version of the Data Services Service with which it is attempting to interact.
        /// </summary>
        /// <returns>True if the DSAL is compatible with the specified service version.</returns>
        public bool DSALVersionIsServiceCompatible()
        {
            // Each call makes one round trip to the service; the service version is not cached
            // here.
            Version serviceVersion = GetServiceVersion();
            return DSALVersionIsServiceCompatible(serviceVersion);
        }


        /// <summary>
        /// Retrieves the <see cref="DSFeatureInfo">feature info object</see> from the live system.
        /// </summary>
        /// <returns>An instance of <see cref="DSFeatureInfo"/> retrieved from the live system.</returns>
        public DSFeatureInfo GetDSFeatureInfo()
        {
            return (DSFeatureInfo)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetDSFeatureInfo(_service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Saves the specified instrument to the system store. If the specified Instrument already contains an 
        /// ID it will be updated rather than added.
        /// </summary>
        /// <param name="instrument">The instrument instance to save.</param>
        /// <param name="sessionHandle">A SessionHandle that specifies information about the current user
        /// session associated with the instrument being saved.</param>
        /// <returns>The DSID by which the instrument can be uniquely identified in system store.</returns>
        public DSID SaveInstrument(Instrument instrument, SessionHandle sessionHandle)
        {
            // The returned DSID is not written back to the instrument; use the ref overload for
            // that.
            return (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveInstrument(instrument, sessionHandle, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        ///<summary>
        /// Update the Instrument in the Data Services Database
        /// </summary>
        public bool UpdateInstrument(DSID instrumentID, UpdateInstrumentMethodArgs args)
        {
            // A null args is replaced so the call always carries an entry assembly name.
            if (args == null)
                args = new UpdateInstrumentMethodArgs();

            // A name supplied by the caller is kept and only a blank one is filled in. The
            // caller's args object is modified in place.
            if (string.IsNullOrWhiteSpace(args.EntryAssemblyName))
                args.EntryAssemblyName = _service.EntryAssemblyName;

            return (bool)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.UpdateInstrument(instrumentID, args), _service);
        }

        /// <summary>
        /// Saves the specified instrument to the system store. If the specified Instrument already contains an 
        /// ID it will be updated rather than added. This method also updates the DSID of the passed-in Instrument to the DSID returned from the server.
        /// </summary>
        /// <param name="instrument">The instrument instance to save.</param>
        /// <param name="sessionHandle">A SessionHandle that specifies information about the current user
        /// session associated with the instrument being saved.</param>
        public void SaveInstrument(ref Instrument instrument, SessionHandle sessionHandle)
        {
            // A lambda cannot capture a ref parameter, so the reference is copied into a local
            // first.
            Instrument copyToSend = instrument;
            // If the call throws, the instrument keeps its old DSID and IsDirty value.
            instrument.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveInstrument(copyToSend, sessionHandle, _service.GetMethodArgsWithEntryAssembly()), _service);
            // The flag is cleared only after the server has returned an ID.
            instrument.IsDirty = false;
        }

        /// <summary>
        /// Retrieves a list of instruments that are registered with the Data Services system. 
        /// </summary>
        /// <returns>A list of instruments.</returns>
        public List<Instrument> GetInstruments(bool configuredForEventLogging, bool includeInactive)
        {
            // The entry assembly name always comes from the service here, and inactive instruments
            // are excluded unless includeInactive is set.
            GetInstrumentsMethodArgs args = new GetInstrumentsMethodArgs() { IncludeInactive = includeInactive, EntryAssemblyName = _service.EntryAssemblyName };

            if (null == _service.ServiceVersion || _service.ServiceVersion < new Version("3.3.0.314"))
                return (List<Instrument>)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetInstruments(configuredForEventLogging, args), _service);
            else
                return (List<Instrument>)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetInstruments(configuredForEventLogging, args), _service);
        }

        /// <summary>
        /// Retrieves a list of instruments that are registered with the Data Services system. 
        /// </summary>
        /// <returns>A list of instruments.</returns>
        public List<Instrument> GetInstruments(bool configuredForEventLogging, GetInstrumentsMethodArgs args)
        {
            // A null args defaults to including inactive instruments, unlike the bool overloads,
            // which pass false.
            if (args == null)
                args = new GetInstrumentsMethodArgs() { IncludeInactive = true };

            if (string.IsNullOrWhiteSpace(args.EntryAssemblyName))
                args.EntryAssemblyName = _service.EntryAssemblyName;

            return (List<Instrument>)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetInstruments(configuredForEventLogging, args), _service);
        }

        /// <summary>
        /// Retrieves a list of instruments that are registered with the Data Services system.  
        /// </summary>
        /// <returns>A list of instruments.</returns>
        public List<Instrument> GetInstruments(bool configuredForEventLogging)
        {
            // Inactive instruments are excluded.
            return this.GetInstruments(configuredForEventLogging, false);
        }

        /// <summary>
        /// Retrieves a list of instruments that are registered with the Data Services system.  
        /// </summary>
        /// <returns>A list of instruments.</returns>
        public List<Instrument> GetInstruments()
        {
            // Returns all active instruments, with no logging-configuration filter.
            return this.GetInstruments(false, false);
        }

        /// <summary>
        /// Retrieves a list of instruments where the instrument configuration has been saved to the system, 
        /// and where the instrument is active.  This functionality automates the use of <see cref="GetInstruments()"/>.
        /// </summary>
        /// <returns>A list of instruments.</returns>
        public List<Instrument> GetInstrumentsConfiguredForLogging()
        {
            return this.GetInstruments(true, false);
        }

        /// <summary>
        /// Retrieves a list of instruments where the instrument configuration has been saved to the system, 
        /// and where the instrument may or may not be active.  This functionality automates the use of <see cref="GetInstruments()"/>.
        /// </summary>
        /// <returns>A list of instruments.</returns>
        public List<Instrument> GetInstrumentsConfiguredForLogging(bool includeInactive)
        {
            return this.GetInstruments(true, includeInactive);
        }

        /// <summary>
        /// Uploads instrument configuration to the data services service.
        /// </summary>
        /// <param name="config">The instrument configuration.</param>
        public string SaveInstrumentConfig(string config)
        {
            // Null or empty input is rejected before any network call.
            if (string.IsNullOrEmpty(config))
                throw new DSArgumentException(config);

            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveInstrumentConfig(config, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Uploads instrument configuration to the data services service.
        /// </summary>
        /// <param name="config">The instrument configuration.</param>
        public InstrumentEventConfigResult SaveInstrumentConfigWithResult(string config)
        {
            if (string.IsNullOrEmpty(config))
                throw new DSArgumentException(config);

            return (InstrumentEventConfigResult)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveInstrumentConfigWithResult(config, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Saves the eventtype configuration for the specified instrument. If no event type configuration exists for the specified instrument, one will be created.
        /// </summary>
        public void SaveInstrumentEventType(DSID instrumentID, InstrumentEventType instrumentEventType)
        {
            // DSID.Empty marks an instrument that was never saved, so it is rejected locally
            // without contacting the service.
            if (instrumentID.Equals(DSID.Empty))
                throw new DSArgumentException("Cannot save event type for an unsaved Instrument.");

            ServiceHelper.ExecServiceMethod(() => _service.ServiceProxy.SaveInstrumentEventType_v2(instrumentID, instrumentEventType, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Retrieves the instrument configuration for the specified instrument. 
        /// </summary>
        /// <param name="instrument">The instrument instance for which to get the configuration.</param>
        /// <returns>The instrument configuration (raw XML) of the configuration</returns>
        public string GetInstrumentConfig(Instrument instrument)
        {
            // A null instrument throws NullReferenceException here, before any service call.
            return GetInstrumentConfig(instrument.DSID);
        }

        /// <summary>
        /// Retrieves the instrument configuration for the specified instrument. 
        /// </summary>
        /// <param name="instrumentID">The ID of the Instrument for which to get the configuration.</param>
        /// <returns>The instrument configuration (raw XML) of the configuration</returns>
        public string GetInstrumentConfig(DSID instrumentID)
        {
            // An unsaved instrument is rejected before any service call.
            if (instrumentID.Equals(DSID.Empty))
                throw new DSArgumentException("Cannot retrieve configuration for an unsaved Instrument.");

            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetInstrumentConfig(instrumentID, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Retrieves the instrument event configuration for the specified instrument. 
        /// </summary>
        /// <param name="instrument">The instrument instance for which to get the configuration.</param>
        /// <returns>The instrument event configuration result.</returns>
        public InstrumentEventConfigResult GetInstrumentEventConfig(Instrument instrument)
        {
            return GetInstrumentEventConfig(instrument.DSID);
        }

        /// <summary>
        /// Retrieves the instrument event configuration for the specified instrument. 
        /// </summary>
        /// <param name="instrumentID">The ID of the Instrument for which to get the configuration.</param>
        /// <returns>The instrument event configuration result.</returns>
        public InstrumentEventConfigResult GetInstrumentEventConfig(DSID instrumentID)
        {
            // An unsaved instrument is rejected before any service call.
            if (instrumentID.Equals(DSID.Empty))
                throw new DSArgumentException("Cannot retrieve configuration for an unsaved Instrument.");

            return (InstrumentEventConfigResult)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetInstrumentEventConfig(instrumentID, _service.GetMethodArgsWithEntryAssembly()), _service);
        }

        /// <summary>
        /// Retrieves the results storage path.
        /// </summary>
        /// <returns>The results storage path.</returns>
        public string GetDefaultResultsPath()
        {
            // Only a non-null result is cached, so a null reply is fetched again on the next call.
            // Concurrent first calls may each contact the service.
            if (_defaultResultsPath == null)
                _defaultResultsPath = (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetDefaultResultsPath_v2(_service.GetMethodArgsWithEntryAssembly()), _service);

            return _defaultResultsPath;
        }

        /// <summary>
        /// Gets a service that is receiving connections, based on the currently configured service addresses.
        /// </summary>
        public string GetServiceAddress()
        {
            // This reads the address held by the service object and makes no network call.
            return _service.ServiceAddress;
        }

        /// <summary>
        /// Saves settings from the specified settings XML file to the Data Services system.
        /// Based on the results of the settings validation, Data Services may restart itself.
        /// </summary>
        /// <param name="settingsXMLFilePath">Path to the settings XML file.</param>
        public void SaveSettings(string settingsXMLFilePath)
        {
            // The argument is treated as a file path, and a restart is allowed.
            SaveSettings(settingsXMLFilePath, true, true);
        }

        /// <summary>
        /// Saves the given settings XML to the Data Services system.
        /// Based on the results of the settings validation, Data Services may
        /// restart itself.
        /// </summary>
        /// <param name="settingsXML">The settings config.</param>
        public void SaveSettings(string settingsXML, bool isFile, bool iisRestartIfUpdated)
        {
            // When isFile is true, settingsXML is first a path and is then replaced by the file's
            // contents.
            if (isFile)
            {
                // A missing file is reported before any service call is made.
                if (!File.Exists(settingsXML))
                {
                    throw new DSArgumentException("settingsXML does not appear to be a valid file on disk.", DSExceptionSeverity.Error);
                }
                using (StreamReader sr = File.OpenText(settingsXML))
                {
                    settingsXML = sr.ReadToEnd();
                    sr.Close();
                }
            }

            // Only the exact, case-sensitive text encoding="utf-8" is removed, so <?xml
            // version="1.0" encoding="utf-8"?> becomes <?xml version="1.0" ?>. The restart runs
            // only when the server returns true and the caller allowed it.
            if ((bool)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveSettings(settingsXML.Replace("encoding=\"utf-8\"", string.Empty), _service.GetMethodArgsWithEntryAssembly()), _service) && iisRestartIfUpdated)
                iisReset();
        }

        /// <summary>
        /// Runs iisreset.exe from the system folder. It does nothing if the file is absent.
        /// </summary>
        private static void iisReset()
        {

            string exeFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string path = exeFolder + "\\iisreset.exe";

            if (File.Exists(path))
            {
                // With UseShellExecute set to true, output redirection has to stay false.
                ProcessStartInfo iisResetInfo = new ProcessStartInfo(path)
                {
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    RedirectStandardOutput = false,
                };

                Process iisReset = new Process() { StartInfo = iisResetInfo };
                iisReset.Start();

                // Wait for the process to exit or time out
                const int kTimeout = 30 * 1000;
                // Returns after 30 seconds even if the process is still running; the process is
                // not stopped.
                iisReset.WaitForExit(kTimeout);

                // Close releases this process handle only and does not end the process.
                iisReset.Close();
            }
        }

        /// <summary>
        /// Saves a computer to the Data Services system. If no ID is provided, one will be assigned.
        /// </summary>
        public DSID SaveComputer(Computer computer)
        {
            // Uses the service's own session handle. The DSID is assigned and IsDirty cleared only
            // if the call succeeds.
            computer.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveComputer(computer, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly()), _service);
            computer.IsDirty = false;
            return computer.DSID;
        }

        /// <summary>
        /// Retrieves the computer with the specified ID.
        /// </summary>
        public Computer GetComputer(DSID computerID)
        {
            // This overload sends args without an entry assembly name.
            return (Computer)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetComputer(computerID, new GetComputerMethodArgs()), _service);
        }

        public Computer GetComputer(string networkName)
        {
            GetComputerMethodArgs args = new GetComputerMethodArgs() { NetworkName = networkName, EntryAssemblyName = _service.EntryAssemblyName };

            // A null ID makes the lookup go by network name.
            return (Computer)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetComputer(null, args), _service);
        }


        /// <summary>
        /// Saves a software instance to the Data Services system. If no ID is provided, one will be assigned.
        /// </summary>
        public DSID SaveSoftwareInstance(SoftwareInstance softwareInstance)
        {
            // The DSID is assigned and IsDirty cleared only if the call succeeds.
            softwareInstance.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveSoftwareInstance(softwareInstance, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly()), _service);
            softwareInstance.IsDirty = false;
            return softwareInstance.DSID;
        }

        /// <summary>
        /// Saves the system configuration. If the date of the specified configuration does not match the
        /// date of an existing configuration in the system store, it will be added as a new system configuration
        /// from the specified Date-Time on; otherwise, any existing system config from the same start date value will be replaced.
        /// </summary>
        /// <param name="config">The configuration data to save to the system.</param>
        public SaveSystemConfigResult SaveSystemConfig(string config)
        {
            GetSystemConfigMethodArgs args = new GetSystemConfigMethodArgs()
            {
                EntryAssemblyName = this._service.EntryAssemblyName
            };

            // Null or empty input is rejected before any network call.
            if (string.IsNullOrEmpty(config))
                throw new DSArgumentException(config);

            return (SaveSystemConfigResult)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveSystemConfig(config, args), _service);
        }

        /// <summary>
        /// Retrieves the system config setting for the current date/time.
        /// </summary>
        /// <returns>System config instance representing the current system settings.</returns>
        public SystemConfig GetSystemConfig()
        {
            // Uses the local current time together with its offset.
            return GetSystemConfig(DateTimeOffset.Now);
        }

        /// <summary>
        /// Retrieves the system config whose date range covers the specified date/time.
        /// </summary>
        /// <param name="asOfDate">The time to use for finding a system config.</param>
        /// <returns>System config instance representing the current system settings.</returns>
        public SystemConfig GetSystemConfig(DateTimeOffset asOfDate)
        {
            // Unlike the overload that takes args, no entry assembly name is filled in here.
            var args = new GetSystemConfigMethodArgs();

            return (SystemConfig)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetSystemConfig(asOfDate, args), _service);
        }

        /// <summary>
        /// Retrieves the system config whose date range covers the specified date/time.
        /// Instrument ID may be omitted when calling this method.
        /// 
        /// If a value for Instrument ID is provided, any returned system config 
        /// will match the filter in addition to the date/time filter.
        /// </summary>
        /// <param name="asOfDate">The time to use for finding a system config.</param>
        /// <returns>System config instance representing the current system settings.</returns>
        public SystemConfig GetSystemConfig(DateTimeOffset asOfDate, GetSystemConfigMethodArgs args)
        {
            // A null args is replaced, and a blank entry assembly name is taken from the service.
            if (args == null)
                args = new GetSystemConfigMethodArgs();

            if (string.IsNullOrWhiteSpace(args.EntryAssemblyName))
                args.EntryAssemblyName = _service.EntryAssemblyName;

            return (SystemConfig)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetSystemConfig(asOfDate, args), _service);
        }

        /// <summary>
        /// Retrieves the system config whose date range covers the specified date/time.
        /// Instrument ID may be omitted when calling this method.
        /// 
        /// If a value for Instrument ID is provided, any returned system config 
        /// will match the filter in addition to the date/time filter.
        /// </summary>
        /// <param name="asOfDate">The time to use for finding a system config.</param>
        /// <param name="filterByInstrument">The instrument by which to filter.</param>
        /// <returns>System config instance representing the current system settings.</returns>
        public SystemConfig GetSystemConfig(DateTimeOffset asOfDate, Instrument filterByInstrument)
        {
            GetSystemConfigMethodArgs args = new GetSystemConfigMethodArgs()
            {
                Instrument = filterByInstrument,
                EntryAssemblyName = _service.EntryAssemblyName
            };
            return GetSystemConfig(asOfDate, args);
        }

        /// <summary>
        /// Retrieves the system config whose date range covers the specified date/time.
        /// Instrument ID may be omitted when calling this method.
        /// 
        /// If a value for Instrument ID is provided, any returned system config 
        /// will match the filter in addition to the date/time filter.
        /// </summary>
        /// <param name="asOfDate">The time to use for finding a system config.</param>
        /// <param name="filterByInstrument">The instrument by which to filter.</param>
        /// <returns>System config instance representing the current system settings.</returns>
        public SystemConfig GetSystemConfig(DateTimeOffset asOfDate, Instrument filterByInstrument, int dbid)
        {
            // dbid is forwarded unchanged.
            var args = new GetSystemConfigMethodArgs() { Instrument = filterByInstrument, DBID = dbid, EntryAssemblyName = _service.EntryAssemblyName };
            return GetSystemConfig(asOfDate, args);
        }

        /// <summary>
        /// Retrieves the system config within the date range specified.
        /// </summary>
        /// <returns>System config instance representing the current system settings.</returns>
        public DataTable GetSystemConfigDateRange(DateTimeOffset startDtm, DateTimeOffset endDtm,
            Instrument filterByInstrument, int dbid)
        {
            // Both ends of the date range are passed to the service unchanged.
            GetSystemConfigDateRangeMethodArgs args = new GetSystemConfigDateRangeMethodArgs() { Instrument = filterByInstrument, DBID = dbid, EntryAssemblyName = _service.EntryAssemblyName };

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetSystemConfigDateRange(startDtm, endDtm, args), _service);
        }

        /// <summary>
        /// Deletes the specified system configuration scope as well as re-parents all systemConfigurations from the deleted scope to the parent scope
        /// </summary>
        public DeleteSystemConfigScopeResult DeleteSystemConfigScope(DeleteSystemConfigScopeMethodArgs args)
        {
            // A null args is replaced, and a blank entry assembly name is taken from the service;
            // the caller's args object is modified in place.
            if (args == null)
                args = new DeleteSystemConfigScopeMethodArgs();
            if (string.IsNullOrWhiteSpace(args.EntryAssemblyName))
                args.EntryAssemblyName = this._service.EntryAssemblyName;

            return (DeleteSystemConfigScopeResult)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.DeleteSystemConfigScope(args), _service);
        }

        public DeleteSystemConfigScopeResult DeleteSystemConfigScope(DateTimeOffset startDateTime)
        {
            // No ScopeID is set, so the scope is identified only by its start time.
            DeleteSystemConfigScopeMethodArgs args = new DeleteSystemConfigScopeMethodArgs()
            {
                StartDateTime = startDateTime,
                EntryAssemblyName = this._service.EntryAssemblyName
            };

            return this.DeleteSystemConfigScope(args);
        }

        public DeleteSystemConfigScopeResult DeleteSystemConfigScope(DSID scopeID, DateTimeOffset startDateTime)
        {
            // Both the scope ID and the start time are sent.
            DeleteSystemConfigScopeMethodArgs args = new DeleteSystemConfigScopeMethodArgs()
            {
                ScopeID = scopeID,
                StartDateTime = startDateTime,
                EntryAssemblyName = this._service.EntryAssemblyName
            };

            return this.DeleteSystemConfigScope(args);
        }


    }
}
