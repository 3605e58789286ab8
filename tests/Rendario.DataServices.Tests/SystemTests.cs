using System.Data;
using System.Net;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

/// <summary>
/// Every test in this collection shares one fixture, so one server and one process-wide DSInstance,
/// and rows saved by earlier tests stay in the store.
/// </summary>
[Collection(StandInCollection.Name)]
public class SystemTests(StandInFixture standIn)
{
    /// <summary>
    /// Inside this class the simple name System finds this property before the System namespace, so
    /// System.X calls go to the client's SystemMethods.
    /// </summary>
    private SystemMethods System => standIn.Service.SystemMethods;

    [Fact]
    public void Instruments_are_saved_updated_and_listed_active_only_unless_asked()
    {
        // The tag is also the InstrumentClass, which limits the GetInstruments queries below to
        // this test's two instruments.
        string tag = Unique();
        var active = new Instrument { InstrumentID = tag + "-A", InstrumentClass = tag, IsActive = true };
        System.SaveInstrument(ref active, null);
        DSID idle = System.SaveInstrument(new Instrument { InstrumentID = tag + "-B", InstrumentClass = tag, IsActive = true }, null);
        Assert.True(System.UpdateInstrument(idle, new UpdateInstrumentMethodArgs { IsActive = false }));
        // Saving again with the same InstrumentID is expected to return the DSID the instrument
        // already has, not a new one.
        Assert.Equal(active.DSID, System.SaveInstrument(new Instrument { InstrumentID = tag + "-A", InstrumentClass = tag, IsActive = true }, null));

        Assert.Equal([active.DSID], System.GetInstruments(false, new GetInstrumentsMethodArgs { InstrumentClass = tag }).Select(i => i.DSID));
        // With IncludeInactive the idle instrument is listed too, after the active one, in the
        // order they were saved.
        Assert.Equal([active.DSID, idle], System.GetInstruments(false, new GetInstrumentsMethodArgs { InstrumentClass = tag, IncludeInactive = true }).Select(i => i.DSID));
        // Neither instrument has an event configuration, so neither is expected among those
        // configured for logging, even with inactive ones included.
        Assert.DoesNotContain(System.GetInstrumentsConfiguredForLogging(includeInactive: true), i => i.InstrumentClass == tag);
    }

    [Fact]
    public void An_instrument_s_event_configuration_is_saved_in_versions_and_takes_added_event_types()
    {
        var instrument = new Instrument { InstrumentID = Unique(), IsActive = true };
        System.SaveInstrument(ref instrument, null);
        string config = $"<InstrumentConfig InstrumentID=\"{instrument.InstrumentID}\"><EventType Name=\"Vacuum\"><PropertyType Name=\"Pressure\" Type=\"Float\" /></EventType></InstrumentConfig>";

        Assert.Equal(instrument.DSID.ToString(), System.SaveInstrumentConfig(config));
        System.SaveInstrumentEventType(instrument.DSID, new InstrumentEventType
        {
            Name = "Door", DisplayName = "Door", EventPropertyTypes = [new() { Name = "Open", DisplayName = "Open", Type = ParameterType.Boolean }],
        });
        InstrumentEventConfigResult latest = System.GetInstrumentEventConfig(instrument);
        Assert.Equal(instrument.DSID, latest.InstrumentID);
        // The event types are expected in order: the one from the saved config first, then the one
        // added afterwards by SaveInstrumentEventType.
        Assert.Equal(["Vacuum", "Door"], XElement.Parse(latest.EventsAndParametersXml).Elements("EventType").Select(e => (string)e.Attribute("Name")));
        Assert.Contains(System.GetInstrumentsConfiguredForLogging(), i => i.DSID == instrument.DSID);

        InstrumentEventConfigResult again = System.SaveInstrumentConfigWithResult(config);
        // Saving the same text again is expected to start a new version, with its own
        // InstrumentEventConfigID, while GetInstrumentConfig gives back the text exactly as it was
        // sent.
        Assert.NotEqual(latest.InstrumentEventConfigID, again.InstrumentEventConfigID);
        Assert.Equal(config, System.GetInstrumentConfig(instrument.DSID));
    }

    [Fact]
    public void Settings_are_saved_from_a_file_and_from_a_string_and_the_web_server_restart_does_nothing_here()
    {
        string name = Unique(), file = Path.GetTempFileName();
        File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Settings("DSService", $"<Setting Name=\"{name}\" Value=\"1\" />"));
        System.SaveSettings(file);
        // The file is deleted right after the save, so the assert below reads only what the save
        // stored.
        File.Delete(file);
        Assert.Equal("1", standIn.Service.UIMethods.GetDSServiceSettings()[name].Value);

        // The restart flag is set, yet the stored value still changes to "2", and nothing else can
        // be observed here.
        System.SaveSettings(Settings("DSService", $"<Setting Name=\"{name}\" Value=\"2\" />"), isFile: false, iisRestartIfUpdated: true);
        Assert.Equal("2", standIn.Service.UIMethods.GetDSServiceSettings()[name].Value);
    }

    [Fact]
    public void A_software_instance_saved_with_its_computer_s_id_links_its_alarms_to_the_instrument_on_that_computer()
    {
        string name = Unique();
        var computer = new Computer(name) { MACAddress = "00AA11BB22CC" };
        System.SaveComputer(computer);
        var instrument = new Instrument { InstrumentID = name, ComputerName = name, IsActive = true };
        System.SaveInstrument(ref instrument, null);
        // The software instance names only the computer's DSID; the alarm finds its instrument
        // through the computer name that the instrument shares.
        var software = new SoftwareInstance { ComputerID = computer.DSID, SoftwareName = "Viewer", Version = "1.0" };
        System.SaveSoftwareInstance(software);

        Assert.Equal(computer.DSID, System.GetComputer(name).DSID);
        Assert.Equal("00AA11BB22CC", System.GetComputer(computer.DSID).MACAddress);
        Assert.Null(System.GetComputer(Unique()));
        // A fixed past instant makes the query from at to at match only alarms saved for this
        // moment.
        var at = new DateTimeOffset(1987, 6, 5, 4, 3, 2, TimeSpan.Zero);
        var alarms = standIn.Service.AlarmMethods;
        alarms.SaveErrorNotifications([new ErrorNotification { ErrorDateTime = at, Message = name, SoftwareInstanceID = software.DSID }]);
        DataRow alarm = alarms.GetErrorNotificationsByDate(at, at, null).Rows.Cast<DataRow>().Single(r => (string)r["Message"] == name);
        // The alarm table gives InstrumentID as an Int64, compared here with the instrument's
        // IntValue.
        Assert.Equal(instrument.DSID.IntValue, (long)alarm["InstrumentID"]);
    }

    [Fact]
    public void System_configuration_states_are_read_as_of_a_date_and_over_a_range_replaced_and_deleted()
    {
        // The instrument is never saved; the system-configuration handlers filter states by the
        // InstrumentID text alone.
        var instrument = new Instrument { InstrumentID = Unique() };
        var first = new DateTimeOffset(2010, 1, 1, 0, 0, 0, TimeSpan.Zero);
        var second = first.AddDays(10);
        // Returns null when no state covers the date, because the Instruments list is then empty.
        string VersionAsOf(DateTimeOffset date) =>
            System.GetSystemConfig(date, instrument).Instruments.SingleOrDefault()?.Computers[0].Items[0].Version;

        // The first save opens a new scope, so its one state counts as an insert.
        Assert.Equal(1, System.SaveSystemConfig(Config(instrument.InstrumentID, first, "1.0")).RecordCounts[DataOperationType.DatabaseInsert]);
        System.SaveSystemConfig(Config(instrument.InstrumentID, second, "2.0"));
        // Same scope and the same start as the previous save, so that state is replaced and counts
        // as an update.
        Assert.Equal(1, System.SaveSystemConfig(Config(instrument.InstrumentID, second, "2.1")).RecordCounts[DataOperationType.DatabaseUpdate]);
        Assert.Null(VersionAsOf(first.AddDays(-1)));
        // A state lasts until, but not including, the start of the next one, so one tick before
        // second still reads "1.0".
        Assert.Equal("1.0", VersionAsOf(second.AddTicks(-1)));
        Assert.Equal("2.1", VersionAsOf(second.AddDays(5)));

        // The range starts at first plus one day, which overlaps the first state because it runs
        // until second; the second state starts exactly at endDtm and is included as well.
        DataTable range = System.GetSystemConfigDateRange(first.AddDays(1), second, instrument, 0);
        Assert.Equal([first, second], range.Rows.Cast<DataRow>().Select(r => (DateTimeOffset)r["StartDateTime"]));
        // The ScopeID column holds the scope's IntValue, so an id is rebuilt from it for the
        // delete.
        var scope = new DSID((long)range.Rows[0]["ScopeID"]);
        Assert.Equal(1, System.DeleteSystemConfigScope(scope, second).RowsAffected);
        // Once the state at second is deleted, the first state has no successor and covers every
        // later date.
        Assert.Equal("1.0", VersionAsOf(second.AddDays(5)));
    }

    [Fact]
    public void A_page_address_is_built_from_the_server_name_the_site_base_and_the_page()
    {
        var ui = standIn.Service.UIMethods;
        string server = ui.GetWebServerName();

        Assert.False(string.IsNullOrEmpty(server));
        Assert.Equal($"http://{server}/RendarioViewer/", ui.GetWebPageAddress(WebPageName.Unknown));
    }

    [Fact]
    public void Settings_are_read_by_scope_with_an_agent_s_own_in_place_of_the_shared_one()
    {
        string name = Unique();
        // Adds a Metadata scope beside the RENDARIOViewer scope by splicing it into the XML before
        // the closing Settings tag.
        System.SaveSettings(Settings("RENDARIOViewer", $"<Setting Name=\"{name}\" Value=\"all\" /><Setting Name=\"{name}\" Value=\"mine\" AgentID=\"42\" />")
            .Replace("</Settings>", $"<Scope Name=\"Metadata\"><Setting Name=\"{name}\" IsVisible=\"false\" FormatString=\"0.0\" /></Scope></Settings>"), false, false);
        var ui = standIn.Service.UIMethods;

        Assert.Equal("all", ui.GetWebSettings()[name].Value);
        Assert.Equal("mine", ui.GetWebSettings(new DSID(42))[name].Value);
        Assert.Equal("0.0", ui.GetMetadataDisplaySettings()[name].FormatString);
        Assert.False(ui.GetMetadataDisplaySettings()[name].IsVisible);
        // The name was saved only in other scopes, so it is expected to be absent from DSService.
        Assert.Null(ui.GetDSServiceSettings()[name]);
    }

    /// <summary>
    /// The client's list of available protocols comes back empty at once: DNS cannot resolve the configured
    /// ServerAddress localhost:8733, so no protocol is probed (the failure is one of the exceptions returned).
    /// </summary>
    [Fact]
    public void The_package_info_describes_this_client_and_comes_back_with_the_server_filled_in()
    {
        var contentType = DSPackageContentInfo.DSPackageContentType.SysConfig;
        DSPackageInfo info = standIn.Service.DSEnvironmentMethods.GetDSPackageInfo(contentType, out _);

        // The client's network name is expected in lower case, while the server's below is
        // compared with the host name as DNS returns it.
        Assert.Equal(Dns.GetHostName().ToLower(), info.Client.Computer.NetworkName);
        Assert.Equal(typeof(Service).Assembly.GetName().Version, info.Client.DSALVersion);
        Assert.Equal(ServerConnectionInfo.ServerConnectionType.http, info.Client.ServerConnection.UsedProtocolServerConnectionType);
        var tcp = new ServerConnectionInfo { UsedProtocolServerConnectionType = ServerConnectionInfo.ParseConnectionType("Tcp") };
        // ParseConnectionType accepts "Tcp", and the value is serialized in lower case.
        Assert.Equal("tcp", tcp.UsedProtocolSerializable);
        Assert.Equal(contentType, info.DSPackageContent.Type);
        Assert.Equal(Dns.GetHostName(), info.Server.Computer.NetworkName);
    }

    [Fact]
    public void The_server_info_names_the_service_version_features_and_the_results_directory_which_exists()
    {
        ServerInfo server = standIn.Service.DSEnvironmentMethods.GetDSServerInfo();

        Assert.Equal(System.GetServiceVersion(), server.DSService.Version);
        Assert.Equal(System.GetDSFeatureInfo().Features, server.DSFeatureInfo.Features);
        Assert.Equal(System.GetDefaultResultsPath(), server.DSService.DefaultStorageDirectory);
        Assert.True(Directory.Exists(System.GetDefaultResultsPath()));
    }

    [Fact]
    public void The_client_refuses_an_empty_config_a_missing_settings_file_and_an_unsaved_instrument()
    {
        var unreachable = new Service("localhost:1", ServiceBindingType.Http).SystemMethods;

        Assert.Throws<DSArgumentException>(() => unreachable.SaveInstrumentConfig(""));
        Assert.Throws<DSArgumentException>(() => unreachable.SaveSystemConfig(null));
        Assert.Throws<DSArgumentException>(() => unreachable.SaveSettings(Path.Combine(Path.GetTempPath(), Unique() + ".xml")));
        // An empty DSID is refused before any call reaches a server.
        Assert.Throws<DSArgumentException>(() => unreachable.GetInstrumentEventConfig(DSID.Empty));
        Assert.Throws<DSArgumentException>(() => unreachable.SaveInstrumentEventType(DSID.Empty, new InstrumentEventType()));
    }

    /// <summary>
    /// The "N" format gives 32 hex digits with no dashes, usable as an InstrumentID and inside XML
    /// attributes.
    /// </summary>
    private static string Unique() => Guid.NewGuid().ToString("N");

    private static string Settings(string scope, string settings) => $"<Settings><Scope Name=\"{scope}\">{settings}</Scope></Settings>";

    internal static string Config(string instrumentID, DateTimeOffset modified, string version)
    {
        // The item's version shows which state a read returned, and its LastModifiedDateTime
        // becomes the start of that state.
        var item = new SystemConfigItem { Name = "Firmware", Version = version, LastModifiedDateTime = modified };
        var config = new SystemConfig { Instruments = [new() { InstrumentID = instrumentID, Computers = [new() { NetworkName = "pc", Items = [item] }] }] };
        var text = new StringWriter();
        // The writer is disposed before ToString so that all of its output is flushed into text.
        using (var writer = XmlWriter.Create(text))
        {
            new DataContractSerializer(typeof(SystemConfig)).WriteObject(writer, config);
        }
        return text.ToString();
    }
}
