using System.Data;
using System.Runtime.Serialization;
using System.Text;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class LoggingTests(StandInFixture standIn)
{
    private static readonly DateTimeOffset Day = new(2002, 3, 4, 0, 0, 0, TimeSpan.Zero);

    [Fact]
    public void K1_K2_events_saved_as_a_batch_one_by_one_or_as_xml_are_read_latest_by_date_by_execution_and_summed_up()
    {
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument(), execution = NewID();
        logging.SaveEvents(Events(instrument, Event(Day.AddHours(1), 1.5), Event(Day.AddHours(2), 2.5)));
        logging.SaveEvent(Event(Day.AddHours(3), 3.5), instrument, execution);
        InstrumentEvents other = Events(instrument, Event(Day.AddDays(2), 4.5));
        other.ActivityExecutionID = NewID();
        var xml = new StringBuilder();
        using (var writer = System.Xml.XmlWriter.Create(xml))
        {
            new DataContractSerializer(typeof(InstrumentEvents)).WriteObject(writer, other);
        }
        logging.SaveEvents(xml.ToString());

        List<DSID> parm = ParmIDs(instrument);
        Assert.Single(parm);
        DataSet byDate = logging.GetEventParmsByDate(parm, Day, Day.AddDays(1));
        Assert.Equal(["1.5", "2.5", "3.5"], Values(byDate));
        Assert.Equal(3, byDate.Tables[0].Rows.Count);
        Assert.Equal(["3.5"], Values(logging.GetEventParmsLatest(parm, Day.AddDays(1))));
        Assert.Equal(["4.5"], Values(logging.GetEventParmsLatest(parm)));
        Assert.Equal("3.5", Assert.Single(logging.GetEventParms_ByActivityExecutionID(execution).Rows.Cast<DataRow>())["Value"]);
        DataRow summary = Assert.Single(logging.GetEventParmsSummary(parm).Rows.Cast<DataRow>());
        Assert.Equal(("4.5", 4), ((string)summary["MostRecentValue"], (int)summary["ValueCount"]));
    }

    [Fact]
    public void K1_a_parameter_the_instrument_s_event_configuration_does_not_declare_is_refused_or_skipped()
    {
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument();
        standIn.Service.SystemMethods.SaveInstrumentEventType(instrument, new InstrumentEventType
        {
            Name = "Vacuum", DisplayName = "Vacuum",
            EventPropertyTypes = [new InstrumentEventPropertyType { Name = "Pressure", DisplayName = "Pressure", Type = ParameterType.Float }],
        });
        InstrumentEvent withPump = Event(Day, 1);
        withPump.Parameters.Add(new InstrumentParameterInt("Pump", 2));

        Assert.Throws<DSArgumentException>(() => logging.SaveEvent(withPump, instrument, null));
        logging.SaveEvent(withPump, instrument, null, skipUnknownParameters: true);
        Assert.Equal(["1"], Values(logging.GetEventParmsLatest(ParmIDs(instrument))));
    }

    [Fact]
    public void K3_K4_K5_events_exported_by_date_come_back_after_all_are_deleted_and_go_with_their_type()
    {
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument();
        logging.SaveEvents(Events(instrument, Event(Day, 1), Event(Day.AddDays(1), 2), Event(Day.AddDays(5), 3)));
        string path = logging.ExportEventParmsByDate(instrument, Day, Day.AddDays(2), PackageFolder(), "events.zip", new DSPackageInfo());

        Assert.True(logging.DeleteAllInstrumentEventsAndConfigs() >= 7);
        Assert.Empty(ParmIDs(instrument));
        logging.ImportEventParms(path, deleteWorkingCopy: false);
        List<DSID> parm = ParmIDs(instrument);
        Assert.Equal(["1", "2"], Values(logging.GetEventParmsByDate(parm, Day, Day.AddDays(9))));
        Assert.False(File.Exists(path));

        Assert.Equal(3, logging.DeleteEventParmType(parm[0].IntValue));
        Assert.Empty(ParmIDs(instrument));
    }

    [Fact]
    public void E1_chosen_data_is_exported_as_tables_named_as_asked_or_as_their_schema_only()
    {
        DSID instrument = NewInstrument();
        standIn.Service.LoggingMethods.SaveEvents(Events(instrument, Event(Day, 1), Event(Day.AddDays(1), 2), Event(Day.AddDays(5), 3)));

        DataSet data = standIn.Service.DataExportMethods.GetExportData([
            Export("Pressures", new EventParmsExportArgs { InstrumentID = instrument, StartDate = Day, EndDate = Day.AddDays(2) }),
            Export("Types", new EventPropertyExportArgs { InstrumentID = instrument }),
            Export("Schema", new EventParmsExportArgs { InstrumentID = instrument, SchemaOnly = true })]);

        Assert.Equal(2, data.Tables["Pressures"].Rows.Count);
        Assert.Equal("Pressure", Assert.Single(data.Tables["Types"].Rows.Cast<DataRow>())["ParmName"]);
        Assert.True(data.Tables["Schema"].Columns.Contains("Value"));
        Assert.Empty(data.Tables["Schema"].Rows);
    }

    [Fact]
    public void E1_H1_B2_an_export_file_of_events_and_alarms_is_imported_and_its_working_copy_then_deleted_by_the_queue()
    {
        var alarms = standIn.Service.AlarmMethods;
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument();
        DateTimeOffset day = Day.AddYears(1);
        logging.SaveEvents(Events(instrument, Event(day, 7)));
        alarms.SaveErrorNotifications([new ErrorNotification { ErrorDateTime = day, Message = "m", ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(77, 1, 2, 3) }]);
        string path = standIn.Service.DataExportMethods.GetExportFile(new DSPackageInfo(), [
            Export("Events", new EventParmsExportArgs { InstrumentID = instrument }),
            Export("Alarms", new ErrorNotificationExportArgs { StartDate = day, EndDate = day })], PackageFolder(), "all.zip", null);

        logging.DeleteAllInstrumentEventsAndConfigs();
        standIn.Service.ImportDsPackageMethods.ImportDsPackage(path);

        Assert.Equal(["7"], Values(logging.GetEventParmsByDate(ParmIDs(instrument), day, day)));
        Assert.Equal([77, 77], alarms.GetErrorNotificationsByDate(day, day, null).Rows.Cast<DataRow>().Select(r => (int)r["ErrorCodeID"]));
        Assert.True(File.Exists(path));
        Assert.True(standIn.Service.AdminMethods.ExecuteDeleteFileQueue(null) >= 1);
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void E1_E2_failed_diagnostic_module_executions_in_the_range_are_tool_readiness_failures_and_all_are_exported()
    {
        var export = standIn.Service.DataExportMethods;
        DateTimeOffset day = Day.AddYears(3);
        var module = new DiagnosticModule { Description = "vacuum", DiagnosticSettings = [] };
        standIn.Service.InstrumentDiagnosticMethods.SaveDiagnosticModule(SoftwareType.Unknown, "E2-" + Guid.NewGuid(), module);
        foreach (var (hours, status) in new[] { (1, ActivityExecStatus.FailedAutomaticallyRecoverable), (2, ActivityExecStatus.Completed), (30, ActivityExecStatus.Aborted) })
        {
            standIn.Service.ActivityMethods.SaveActivityExecution(new ActivityExecution { ActivityVersion = module, StartedDtm = day.AddHours(hours), Status = new(status, day) });
        }

        DataRow failure = Assert.Single(export.GetToolReadinessFailures(day, day.AddDays(1), "1").Rows.Cast<DataRow>());
        Assert.Equal(nameof(ActivityExecStatus.FailedAutomaticallyRecoverable), failure["Status"]);
        DataExport diagnostics = new() { DataExportArgs = new DiagnosticActivitiesExportArg { StartDate = day, EndDate = day.AddDays(1) } };
        Assert.Equal(2, export.GetExportData([diagnostics]).Tables["DiagnosticActivities"].Rows.Count);
    }

    [Fact]
    public void Client_side_checks_refuse_events_without_instrument_or_events_and_a_local_path_for_a_remote_service()
    {
        var logging = standIn.Service.LoggingMethods;

        Assert.Throws<ArgumentException>(() => logging.SaveEvents(Events(null, Event(Day, 1))));
        Assert.Throws<ArgumentException>(() => logging.SaveEvents(Events(NewInstrument())));
        Assert.Throws<NotImplementedException>(() => standIn.Service.ImportDsPackageMethods.ImportDsPackage("/tmp/package.zip"));
    }

    private static DSID NewID() => new(Random.Shared.NextInt64(1L << 40, long.MaxValue));

    internal static DSID NewInstrument()
    {
        var instrument = new Instrument { InstrumentID = "logging-" + Guid.NewGuid(), IsActive = true };
        DSInstance.Service.SystemMethods.SaveInstrument(ref instrument, null);
        return instrument.DSID;
    }

    internal static InstrumentEvent Event(DateTimeOffset at, double pressure) =>
        new() { Name = "Vacuum", EventDateTime = at, Parameters = [new InstrumentParameterDouble("Pressure", pressure)] };

    internal static InstrumentEvents Events(DSID instrument, params InstrumentEvent[] events) =>
        new() { InstrumentID = instrument, Events = [.. events] };

    internal static List<DSID> ParmIDs(DSID instrument) =>
        DSInstance.Service.LoggingMethods.GetEventParmsDefinitions(instrument).Rows.Cast<DataRow>().Select(r => new DSID((long)r["ParmTypeID"])).ToList();

    internal static string[] Values(DataSet events) => events.Tables[1].Rows.Cast<DataRow>().Select(r => (string)r["Value"]).ToArray();

    // Two leading slashes: the library takes the path for UNC, and the stand-in on this host opens it.
    private static string PackageFolder() => "/" + Directory.CreateTempSubdirectory().FullName;

    private static DataExport Export(string table, DataExportArgs args) =>
        new() { FileFormatOptions = [new FileFormatOption { TableName = table }], DataExportArgs = args };
}
