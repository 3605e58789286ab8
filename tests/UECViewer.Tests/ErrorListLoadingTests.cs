using DataServicesServer;
using Microsoft.AspNetCore.Builder;
using Rendario.DataServices;
using Rendario.DataServices.Types;
using UECViewer.Shared.Services;
using UECViewer.Shared.Stores;
using UECViewer.UI.Features.ErrorList;
using UECViewer.UI.Shared.Events;
using UECViewer.UI.Shared.Services;
using Xunit;

namespace UECViewer.Tests;

/// <summary>
/// Joins the view model, store, hub and data service as App does, against the stand-in started in-process.
/// </summary>
public class ErrorListLoadingTests : IAsyncLifetime
{
    private WebApplication _server = null!;
    private string _address = "";

    public async Task InitializeAsync()
    {
        _server = await StandIn.StartAsync("http://127.0.0.1:0");
        // Port 0 lets the OS choose; the real port is read back from the bound URL.
        _address = "localhost:" + new Uri(_server.Urls.First()).Port;
    }

    public async Task DisposeAsync() => await _server.DisposeAsync();

    [Fact]
    public async Task Loading_shows_the_notifications_saved_through_the_library_and_reports_empty_and_failed_loads()
    {
        var day = new DateTimeOffset(2001, 2, 3, 0, 0, 0, TimeSpan.Zero);
        // Two notifications are saved one and two hours into the fixed day, both inside the first
        // range loaded.
        new Service(_address).AlarmMethods.SaveErrorNotifications([Notification(day.AddHours(1), 11), Notification(day.AddHours(2), 12)]);

        var eventHub = new EventHub();
        var mainWindowStore = new MainWindowStore();
        var dataService = new DataService();
        await dataService.Init(_address);
        var viewModel = new ErrorListPageViewModel(dataService, mainWindowStore, eventHub);
        var loading = new List<bool>();
        var infos = new List<InfoEventType>();
        var errors = new List<ErrorEventType>();
        mainWindowStore.Loading.Subscribe(loading.Add);
        eventHub.Subscribe<InfoEventType>(infos.Add);
        eventHub.Subscribe<ErrorEventType>(errors.Add);

        // The later date is passed first; the list comes back newest first, so code 12 precedes
        // code 11.
        await viewModel.LoadNotifications(day.AddDays(1), day);
        Assert.Equal(new[] { "1.2.3.12", "1.2.3.11" }, viewModel.Notifications.Select(n => n.ErrorCode));
        Assert.Equal(day.AddHours(2), viewModel.Notifications[0].ErrorDtm);
        // The store's starting value, then true while loading and false once done.
        Assert.Equal(new[] { false, true, false }, loading);
        Assert.Empty(infos);

        // This range holds no notifications, so exactly one NoResults info is published.
        await viewModel.LoadNotifications(day.AddDays(5), day.AddDays(6));
        Assert.Equal(InfoEventType.NoResults, Assert.Single(infos));

        // Nothing listens on port 1; the library fails there after its retries.
        var unreachable = new DataService();
        await unreachable.Init("localhost:1");
        await new ErrorListPageViewModel(unreachable, mainWindowStore, eventHub).LoadNotifications(day, day.AddDays(1));
        Assert.Single(errors);
        // The loading flag still ends false after the failed load.
        Assert.False(loading[^1]);
    }

    private static ErrorNotification Notification(DateTimeOffset at, int errorCode) => new()
    {
        ErrorDateTime = at,
        Message = "error " + errorCode,
        ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(errorCode, 1, 2, 3),
    };
}
