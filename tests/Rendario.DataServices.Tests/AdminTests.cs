/*
 * Drives the data purge service and other admin calls through the Service of the shared fixture,
 * whose database persists across the tests of the collection. Each test uses unique names, a fresh
 * instrument or a date of its own, so rows left by other tests do not disturb its reads.
 */
using Rendario.DataServices.Types;
using Xunit;
using static Rendario.DataServices.Tests.LoggingTests;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class AdminTests(StandInFixture standIn)
{
    [Fact]
    public void The_purge_service_is_started_set_to_auto_start_and_stopped()
    {
        var admin = standIn.Service.AdminMethods;
        admin.StartDataPurgeService();
        admin.SetDataPurgeAutoStart(true);
        // The status is read before StopDataPurgeService so that it still shows the service
        // running.
        DataPurgeStatus started = admin.GetDataPurgeStatus();
        admin.StopDataPurgeService();

        Assert.True(started.IsRunning && started.IsEnabled && started.IsSetToAutoStart);
        Assert.False(admin.GetDataPurgeStatus().IsRunning);
        Assert.True(admin.IsConnectedToWinService());
    }

    [Fact]
    public void A_purge_removes_the_events_older_than_the_retain_days_of_their_subject_area()
    {
        var admin = standIn.Service.AdminMethods;
        var logging = standIn.Service.LoggingMethods;
        DSID instrument = NewInstrument();
        DateTimeOffset now = DateTimeOffset.Now;
        // One event is 40 days old and one is a day old, so a 30-day retention must drop the first
        // and keep only the value "2".
        logging.SaveEvents(Events(instrument, Event(now.AddDays(-40), 1), Event(now.AddDays(-1), 2)));
        DataPurgeSubjectArea area = Assert.Single(admin.GetDataPurgeSubjectArea(new DataPurgeSubjectArea { IdentifyingName = "InstrumentEvents" }));

        area.RetainDays = 30;
        Assert.Equal(1, admin.UpdateDataPurgeSubjectArea_RetainDays(area));
        // Only a lower bound is checked, since the purge acts on the whole shared database.
        Assert.True(admin.ExecuteDataPurge() >= 2);
        Assert.Equal(["2"], Values(logging.GetEventParmsByDate(ParmIDs(instrument), now.AddDays(-50), now)));
        // Passing null lists every subject area, and the new retain days must have been stored.
        Assert.Equal(30, admin.GetDataPurgeSubjectArea(null).Single(a => a.IdentifyingName == "InstrumentEvents").RetainDays);
    }

    [Fact]
    public void All_user_data_of_a_software_type_is_deleted_and_that_of_others_kept()
    {
        var alarms = standIn.Service.AlarmMethods;
        var client = new SoftwareInstance { SoftwareName = "Client", SoftwareType = SoftwareType.UnidentifiedDSClient };
        standIn.Service.SystemMethods.SaveSoftwareInstance(client);
        var day = new DateTimeOffset(2004, 5, 6, 0, 0, 0, TimeSpan.Zero);
        alarms.SaveErrorNotifications([
            new ErrorNotification { ErrorDateTime = day, Message = "client", SoftwareInstanceID = client.DSID },
            new ErrorNotification { ErrorDateTime = day, Message = "other" }]);

        // Only the notification tied to the saved client instance goes; the one with no software
        // instance stays.
        standIn.Service.AdminMethods.DeleteAllUserData_BySoftwareType(nameof(SoftwareType.UnidentifiedDSClient));
        Assert.Equal("other", Assert.Single(alarms.GetErrorNotificationsByDate(day, day, null).Rows.Cast<System.Data.DataRow>())["Message"]);
    }

    [Fact]
    public void The_registered_web_host_is_the_web_server_name()
    {
        string host = "web-" + Guid.NewGuid().ToString("N");
        standIn.Service.AdminMethods.RegisterWebHost(host);

        // A separate Service over Http reads the name back, so the registration is held by the
        // service and not by this client object.
        Assert.Equal(host, new Service(standIn.Address, ServiceBindingType.Http).UIMethods.GetWebServerName());
    }
}
