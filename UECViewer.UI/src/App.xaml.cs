/*
 * Builds the UI object graph by hand at startup and shows the main window. Once the window is
 * shown, it initializes the data service from the ServerAddress setting and loads the last week of
 * notifications. The one EventHub and MainWindowStore are shared by the view models. If
 * initialization throws, the error is traced, ConnectionInitError is published and no load runs.
 */
using System.Configuration;
using System.Diagnostics;
using System.Windows;
using UECViewer.Shared.Services;
using UECViewer.Shared.Stores;
using UECViewer.UI.Features.ErrorList;
using UECViewer.UI.Shared.Events;
using UECViewer.UI.Shared.Services;
using UECViewer.UI.Windows;

namespace UECViewer.UI;

public partial class App : Application
{
    protected override async void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        // Created on the UI thread, because MainWindowViewModel observes on this thread's
        // dispatcher.
        var eventHub = new EventHub();
        var mainWindowStore = new MainWindowStore();
        var dataService = new DataService();
        var errorListPageViewModel = new ErrorListPageViewModel(dataService, mainWindowStore, eventHub);
        var mainWindow = new MainWindow(new MainWindowViewModel(mainWindowStore), new ErrorListPage(errorListPageViewModel));
        MainWindow = mainWindow;
        mainWindow.Show();

        try
        {
            // A missing ServerAddress setting is passed as an empty string, not null.
            await dataService.Init(ConfigurationManager.AppSettings["ServerAddress"] ?? "");
        }
        catch (Exception ex)
        {
            Trace.TraceError(ex.ToString());
            eventHub.Publish(ErrorEventType.ConnectionInitError);
            return;
        }

        // The range runs from exactly seven days of 24 hours before now up to now.
        var now = DateTimeOffset.Now;
        await errorListPageViewModel.LoadNotifications(now.AddDays(-7), now);
    }
}
