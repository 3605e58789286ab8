/*
 * Drives the error list page by fetching error notifications for a date range through IDataService
 * and parsing the returned table into UECNotification items. The items and the loaded range are
 * exposed as toolkit-generated observable properties. While a load runs it raises the shared
 * MainWindowStore loading flag. Outcomes go out through EventHub: NoResults for an empty result, a
 * parse error, or a connection error chosen by exception type. SelectedStartDate and
 * SelectedEndDate follow the picker, while StartDate and EndDate change only after a successful
 * load.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using UECViewer.Shared.Services;
using UECViewer.Shared.Stores;
using UECViewer.UI.Shared.Controls;
using UECViewer.UI.Shared.Events;
using UECViewer.UI.Shared.Models;
using UECViewer.UI.Shared.Services;

namespace UECViewer.UI.Features.ErrorList;

public partial class ErrorListPageViewModel : ObservableObject
{
    private readonly IDataService _dataService;
    private readonly MainWindowStore _mainWindowStore;
    private readonly EventHub _eventHub;

    [ObservableProperty]
    private ReadOnlyObservableCollection<UECNotification> _notifications = new([]);

    [ObservableProperty]
    private DateTimeOffset? _startDate;

    [ObservableProperty]
    private DateTimeOffset? _endDate;

    [ObservableProperty]
    private DateTimeOffset? _selectedStartDate;

    [ObservableProperty]
    private DateTimeOffset? _selectedEndDate;

    public ErrorListPageViewModel(IDataService dataService, MainWindowStore mainWindowStore, EventHub eventHub)
    {
        _dataService = dataService;
        _mainWindowStore = mainWindowStore;
        _eventHub = eventHub;
    }

    /// <summary>
    /// The generated command updates the end date for any ChangedDate other than Start.
    /// </summary>
    [RelayCommand]
    private void SelectionChanged(SelectionChangedCommandArgs args)
    {
        if (args.ChangedDate == ChangedDate.Start)
        {
            SelectedStartDate = args.SelectedDate;
        }
        else
        {
            SelectedEndDate = args.SelectedDate;
        }
    }

    /// <summary>
    /// The range and the notifications are replaced together, only when the load succeeds; a
    /// failure keeps what was shown and publishes an ErrorEventType.
    /// </summary>
    public async Task LoadNotifications(DateTimeOffset startDate, DateTimeOffset endDate)
    {
        // AlarmMethods rejects an end before the start.
        if (endDate < startDate)
        {
            (startDate, endDate) = (endDate, startDate);
        }

        _mainWindowStore.SetLoading(true);
        try
        {
            var table = await _dataService.GetErrorNotificationsByDate(startDate, endDate);
            List<UECNotification> notifications;
            try
            {
                // A null table counts as zero notifications, so it leads to NoResults rather than
                // a parse error.
                notifications = table == null ? [] : ErrorListStoreUtils.ParseDsNotifications(table);
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
                _eventHub.Publish(ErrorEventType.DatasetParseError);
                // Returning here leaves the range and the list unchanged, while finally still
                // clears the loading flag.
                return;
            }

            StartDate = startDate;
            EndDate = endDate;
            // Replacing the whole read-only collection raises one property change for bindings
            // instead of one change per item.
            Notifications = new(new(notifications));
            if (notifications.Count == 0)
            {
                _eventHub.Publish(InfoEventType.NoResults);
            }
        }
        catch (Exception e)
        {
            Trace.TraceError(e.ToString());
            // Also catches failures from the fetch itself; timeouts are told apart from the
            // communication, HTTP and socket errors, and anything else is reported as Unknown.
            _eventHub.Publish(e switch
            {
                TimeoutException => ErrorEventType.ConnectionTimeout,
                CommunicationException or HttpRequestException or SocketException => ErrorEventType.Connection,
                _ => ErrorEventType.Unknown
            });
        }
        finally
        {
            _mainWindowStore.SetLoading(false);
        }
    }
}
