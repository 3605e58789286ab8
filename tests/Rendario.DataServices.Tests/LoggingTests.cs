/*
 * Covers instrument event logging and data export. Events carrying one double "Pressure" parameter
 * are saved for new instruments as a batch, one by one, or as DataContract XML, then read by date
 * range, latest value, execution id and summary. Other tests cover unknown parameters, event
 * export and reimport, named export tables, a full export file imported into a second server
 * started in-process, tool readiness failures and client-side checks. Helpers read parameter type
 * ids from the definitions table and values as strings from the second table of returned DataSets.
 */
using System.Data;
using System.Runtime.Serialization;
using System.Text;
using DataServicesServer;
using Microsoft.AspNetCore.Builder;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class LoggingTests(StandInFixture standIn)
{
    /// <summary>
    /// A fixed UTC midnight that all event times are offset from; some tests shift it by years so
    /// their date ranges do not overlap in the shared data.
    /// </summary>
    private static readonly DateTimeOffset Day = new(2002, 3, 4, 0, 0, 0, TimeSpan.Zero);

    [Fact]
    public void Events_saved_as_a_batch_one_by_one_or_as_xml_are_read_latest_by_date_by_execution_and_summed_up()
    {
        var logging = standIn.Service.LoggingMethods;
        // execution is a random id, not a saved execution; it is only used to tag one event and
        // find it again.
        DSID instrument = NewInstrument(), execution = NewID();
        // Events at +1h (1.5), +2h (2.5) and +3h (3.5) fall on the first day; the XML batch adds
        // 4.5 two days later under another execution id.
        logging.SaveEvents(Events(instrument, Event(Day.AddHours(1), 1.5), Event(Day.AddHours(2), 2.5)));
        logging.SaveEvent(Event(Day.AddHours(3), 3.5), instrument, execution);
        InstrumentEvents other = Events(instrument, Event(Day.AddDays(2), 4.5));
        other.ActivityExecutionID = NewID();
        var xml = new StringBuilder();
        using (var writer = System.Xml.XmlWriter.Create(xml))
        {
            // The XmlWriter is disposed before ToString, so the XML is complete when it is read.
            new DataContractSerializer(typeof(InstrumentEvents)).WriteObject(writer, other);
        }
        logging.SaveEvents(xml.ToString());

        List<DSID> parm = ParmIDs(instrument);
        // All four events use the same parameter name, so the instrument has exactly one parameter
        // type.
        Assert.Single(parm);
        // The range from Day to Day+1 holds the first three events, and the one at +2 days falls
        // outside it.
        DataSet byDate = logging.GetEventParmsByDate(parm, Day, Day.AddDays(1));
        Assert.Equal(["1.5", "2.5", "3.5"], Values(byDate));
        Assert.Equal(3, byDate.Tables[0].Rows.Count);
        // Latest as of Day+1 is 3.5; with no date given, it is 4.5 from the later batch.
        Assert.Equal(["3.5"], Values(logging.GetEventParmsLatest(parm, Day.AddDays(1))));
        Assert.Equal(["4.5"], Values(logging.GetEventParmsLatest(parm)));
        Assert.Equal("3.5", Assert.Single(logging.GetEventParms_ByActivityExecutionID(execution).Rows.Cast<DataRow>())["Value"]);
        DataRow summary = Assert.Single(logging.GetEventParmsSummary(parm).Rows.Cast<DataRow>());
        // The summary covers all four values: the most recent is 4.5 and the count is 4.
        Assert.Equal(("4.5", 4), ((string)summary["MostRecentValue"], (int)summary["ValueCount"]));
    }

    [Fact]
    public void A_parameter_the_instrument_s_event_configuration_does_not_declare_is_refused_or_skipped()
    {
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument();
        // The configuration declares only Pressure as a float, so the Pump parameter added below
        // is unknown.
        standIn.Service.SystemMethods.SaveInstrumentEventType(instrument, new InstrumentEventType
        {
            Name = "Vacuum", DisplayName = "Vacuum",
            EventPropertyTypes = [new InstrumentEventPropertyType { Name = "Pressure", DisplayName = "Pressure", Type = ParameterType.Float }],
        });
        InstrumentEvent withPump = Event(Day, 1);
        withPump.Parameters.Add(new InstrumentParameterInt("Pump", 2));

        Assert.Throws<DSArgumentException>(() => logging.SaveEvent(withPump, instrument, null));
        // With skipUnknownParameters, Pump is dropped and the event is stored with pressure 1,
        // read back as "1".
        logging.SaveEvent(withPump, instrument, null, skipUnknownParameters: true);
        Assert.Equal(["1"], Values(logging.GetEventParmsLatest(ParmIDs(instrument))));
    }

    [Fact]
    public void Events_exported_by_date_come_back_after_all_are_deleted_and_go_with_their_type()
    {
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument();
        logging.SaveEvents(Events(instrument, Event(Day, 1), Event(Day.AddDays(1), 2), Event(Day.AddDays(5), 3)));
        // Only the events at Day and Day+1 fall between Day and Day+2, so the export holds two of
        // the three.
        string path = logging.ExportEventParmsByDate(instrument, Day, Day.AddDays(2), PackageFolder(), "events.zip", new DSPackageInfo());

        // This deletes events and configurations of every instrument on the shared server, so only
        // a lower bound on the count is checked.
        Assert.True(logging.DeleteAllInstrumentEventsAndConfigs() >= 7);
        Assert.Empty(ParmIDs(instrument));
        logging.ImportEventParms(path, deleteWorkingCopy: false);
        List<DSID> parm = ParmIDs(instrument);
        // After the import only the two exported values return, even though the range extends to
        // Day+9.
        Assert.Equal(["1", "2"], Values(logging.GetEventParmsByDate(parm, Day, Day.AddDays(9))));
        Assert.False(File.Exists(path));

        // Deleting the parameter type also removes its definition, so the instrument has no
        // parameter types left.
        Assert.Equal(3, logging.DeleteEventParmType(parm[0].IntValue));
        Assert.Empty(ParmIDs(instrument));
    }

    [Fact]
    public void Chosen_data_is_exported_as_tables_named_as_asked_or_as_their_schema_only()
    {
        DSID instrument = NewInstrument();
        standIn.Service.LoggingMethods.SaveEvents(Events(instrument, Event(Day, 1), Event(Day.AddDays(1), 2), Event(Day.AddDays(5), 3)));
        string configured = "export-" + Guid.NewGuid();
        // Two configurations share this test's id but start a day apart, so both fall in the
        // export range.
        standIn.Service.SystemMethods.SaveSystemConfig(SystemTests.Config(configured, Day, "1.0"));
        standIn.Service.SystemMethods.SaveSystemConfig(SystemTests.Config(configured, Day.AddDays(1), "2.0"));

        // Each DataExport names its output table through FileFormatOptions, and GetExportData
        // returns one DataSet holding all of them.
        DataSet data = standIn.Service.DataExportMethods.GetExportData([
            Export("Pressures", new EventParmsExportArgs { InstrumentID = instrument, StartDate = Day, EndDate = Day.AddDays(2) }),
            Export("Types", new EventPropertyExportArgs { InstrumentID = instrument }),
            Export("Schema", new EventParmsExportArgs { InstrumentID = instrument, SchemaOnly = true }),
            Export("Configs", new SysConfigExportArgs { StartDate = Day, EndDate = Day.AddDays(2) })]);

        Assert.Equal(2, data.Tables["Pressures"].Rows.Count);
        Assert.Equal("Pressure", Assert.Single(data.Tables["Types"].Rows.Cast<DataRow>())["ParmName"]);
        Assert.True(data.Tables["Schema"].Columns.Contains("Value"));
        Assert.Empty(data.Tables["Schema"].Rows);
        // Configuration rows from other tests are filtered out by instrument id before their start
        // times are compared.
        Assert.Equal([Day, Day.AddDays(1)], data.Tables["Configs"].Rows.Cast<DataRow>()
            .Where(r => (string)r["InstrumentID"] == configured).Select(r => (DateTimeOffset)r["StartDateTime"]));
    }

    [Fact]
    public async Task An_export_file_of_every_content_is_imported_into_a_fresh_stand_in_and_its_working_copy_then_deleted_by_the_queue()
    {
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument(), typed = NewInstrument();
        // One year after Day, so the alarm, diagnostic and config ranges here hold only this
        // test's rows.
        DateTimeOffset day = Day.AddYears(1);
        string configured = "import-" + Guid.NewGuid();
        logging.SaveEvents(Events(instrument, Event(day, 7)));
        logging.SaveEvents(Events(typed, Event(day, 8)));
        // The first constructor argument, 77, is read back below as ErrorCodeID.
        standIn.Service.AlarmMethods.SaveErrorNotifications([new ErrorNotification { ErrorDateTime = day, Message = "m", ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(77, 1, 2, 3) }]);
        var module = new DiagnosticModule { Description = "pump", DiagnosticSettings = [] };
        standIn.Service.InstrumentDiagnosticMethods.SaveDiagnosticModule(SoftwareType.Unknown, configured, module);
        // An Aborted execution of the module is what later appears as a tool readiness failure.
        standIn.Service.ActivityMethods.SaveActivityExecution(new ActivityExecution { ActivityVersion = module, StartedDtm = day, Status = new(ActivityExecStatus.Aborted, day) });
        standIn.Service.SystemMethods.SaveSystemConfig(SystemTests.Config(configured, day, "1.0"));
        string path = standIn.Service.DataExportMethods.GetExportFile(new DSPackageInfo(), [
            Export("Events", new EventParmsExportArgs { InstrumentID = instrument }),
            Export("Alarms", new ErrorNotificationExportArgs { StartDate = day, EndDate = day }),
            Export("Types", new EventPropertyExportArgs { InstrumentID = typed }),
            Export("Diagnostics", new DiagnosticActivitiesExportArg { StartDate = day, EndDate = day }),
            Export("Configs", new SysConfigExportArgs { StartDate = day, EndDate = day })], PackageFolder(), "all.zip", null);

        // Port 0 lets the OS pick a free port, which is read back from server.Urls; await using
        // stops this second server when the test ends.
        await using WebApplication server = await StandIn.StartAsync("http://127.0.0.1:0");
        var fresh = new Service("localhost:" + new Uri(server.Urls.First()).Port, ServiceBindingType.Http);
        // The package path starts with two slashes from PackageFolder and is accepted, unlike the
        // plain local path refused in the last test.
        fresh.ImportDsPackageMethods.ImportDsPackage(path);

        // The fresh server is queried with the original instrument ids, so the import must keep
        // them.
        Assert.Equal(["7"], Values(fresh.LoggingMethods.GetEventParmsByDate(ParmIDs(instrument, fresh), day, day)));
        Assert.Equal([77], fresh.AlarmMethods.GetErrorNotificationsByDate(day, day, null).Rows.Cast<DataRow>().Select(r => (int)r["ErrorCodeID"]));
        Assert.Equal("Pressure", Assert.Single(fresh.LoggingMethods.GetEventParmsDefinitions(typed).Rows.Cast<DataRow>())["ParmName"]);
        Assert.Equal(nameof(ActivityExecStatus.Aborted), Assert.Single(fresh.DataExportMethods.GetToolReadinessFailures(day, day, "").Rows.Cast<DataRow>())["Status"]);
        Assert.Equal("1.0", Assert.Single(fresh.SystemMethods.GetSystemConfig(day, new Instrument { InstrumentID = configured }).Instruments).Computers[0].Items[0].Version);
        // The import leaves the package in place; running the delete queue removes exactly that
        // one file.
        Assert.True(File.Exists(path));
        Assert.Equal(1, fresh.AdminMethods.ExecuteDeleteFileQueue(null));
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void Failed_diagnostic_module_executions_in_the_range_are_tool_readiness_failures_and_all_are_exported()
    {
        var export = standIn.Service.DataExportMethods;
        DateTimeOffset day = Day.AddYears(3);
        var module = new DiagnosticModule { Description = "vacuum", DiagnosticSettings = [] };
        standIn.Service.InstrumentDiagnosticMethods.SaveDiagnosticModule(SoftwareType.Unknown, "readiness-" + Guid.NewGuid(), module);
        // The run at +1h failed, the one at +2h completed and the one at +30h aborted; the one-day
        // range keeps only the first two.
        foreach (var (hours, status) in new[] { (1, ActivityExecStatus.FailedAutomaticallyRecoverable), (2, ActivityExecStatus.Completed), (30, ActivityExecStatus.Aborted) })
        {
            standIn.Service.ActivityMethods.SaveActivityExecution(new ActivityExecution { ActivityVersion = module, StartedDtm = day.AddHours(hours), Status = new(status, day) });
        }

        // Only the failed run in range counts as a readiness failure; the completed one does not.
        DataRow failure = Assert.Single(export.GetToolReadinessFailures(day, day.AddDays(1), "1").Rows.Cast<DataRow>());
        Assert.Equal(nameof(ActivityExecStatus.FailedAutomaticallyRecoverable), failure["Status"]);
        // No FileFormatOptions are given, so the table takes the default name
        // DiagnosticActivities, and it holds both runs in range whatever their status.
        DataExport diagnostics = new() { DataExportArgs = new DiagnosticActivitiesExportArg { StartDate = day, EndDate = day.AddDays(1) } };
        Assert.Equal(2, export.GetExportData([diagnostics]).Tables["DiagnosticActivities"].Rows.Count);
    }

    [Fact]
    public void Client_side_checks_refuse_events_without_instrument_or_events_and_a_local_path_for_a_remote_service()
    {
        var logging = standIn.Service.LoggingMethods;

        // These are plain ArgumentExceptions thrown on the client: one for a missing instrument
        // and one for an empty event list.
        Assert.Throws<ArgumentException>(() => logging.SaveEvents(Events(null, Event(Day, 1))));
        Assert.Throws<ArgumentException>(() => logging.SaveEvents(Events(NewInstrument())));
        // The service is reached over HTTP, so a plain local package path is refused with
        // NotImplementedException.
        Assert.Throws<NotImplementedException>(() => standIn.Service.ImportDsPackageMethods.ImportDsPackage("/tmp/package.zip"));
    }

    /// <summary>
    /// Ids are drawn from at least 2^40 (1,099,511,627,776) up to long.MaxValue.
    /// </summary>
    private static DSID NewID() => new(Random.Shared.NextInt64(1L << 40, long.MaxValue));

    internal static DSID NewInstrument()
    {
        var instrument = new Instrument { InstrumentID = "logging-" + Guid.NewGuid(), IsActive = true };
        // SaveInstrument fills the DSID through the ref argument.
        DSInstance.Service.SystemMethods.SaveInstrument(ref instrument, null);
        return instrument.DSID;
    }

    /// <summary>
    /// Every event is named "Vacuum" and carries one double "Pressure", so an instrument ends up
    /// with a single parameter type.
    /// </summary>
    internal static InstrumentEvent Event(DateTimeOffset at, double pressure) =>
        new() { Name = "Vacuum", EventDateTime = at, Parameters = [new InstrumentParameterDouble("Pressure", pressure)] };

    internal static InstrumentEvents Events(DSID instrument, params InstrumentEvent[] events) =>
        new() { InstrumentID = instrument, Events = [.. events] };

    /// <summary>
    /// Reads ParmTypeID as long from the definitions table, from DSInstance.Service unless another
    /// service is passed.
    /// </summary>
    internal static List<DSID> ParmIDs(DSID instrument, Service service = null) =>
        (service ?? DSInstance.Service).LoggingMethods.GetEventParmsDefinitions(instrument).Rows.Cast<DataRow>().Select(r => new DSID((long)r["ParmTypeID"])).ToList();

    /// <summary>
    /// Values are read as strings from the second table, so 1.0 is compared as "1".
    /// </summary>
    internal static string[] Values(DataSet events) => events.Tables[1].Rows.Cast<DataRow>().Select(r => (string)r["Value"]).ToArray();

    // Two leading slashes: the library takes the path for UNC, and the stand-in on this host opens it.
    private static string PackageFolder() => "/" + Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// Sets one FileFormatOption whose TableName names the output table for these arguments.
    /// </summary>
    private static DataExport Export(string table, DataExportArgs args) =>
        new() { FileFormatOptions = [new FileFormatOption { TableName = table }], DataExportArgs = args };
}
