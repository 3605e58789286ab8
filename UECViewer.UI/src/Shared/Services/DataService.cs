using System.Data;
using Rendario.DataServices;

namespace UECViewer.UI.Shared.Services;

/// <summary>
/// Reads through the Rendario.DataServices library, whose calls block, so each runs on the thread
/// pool.
/// </summary>
public class DataService : IDataService
{
    private Service? _service;

    public Task Init(string serverAddress)
    {
        return Task.Run(() => { _service = new Service(serverAddress); });
    }

    public Task<DataTable?> GetErrorNotificationsByDate(DateTimeOffset startDate, DateTimeOffset endDate)
    {
        var service = _service ?? throw new InvalidOperationException("Init has not completed.");
        return Task.Run<DataTable?>(() => service.AlarmMethods.GetErrorNotificationsByDate(startDate, endDate, null));
    }
}
