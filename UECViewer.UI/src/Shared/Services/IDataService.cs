using System.Data;

namespace UECViewer.UI.Shared.Services;

/// <summary>
/// Init must complete before notifications are requested from the same instance.
/// </summary>
public interface IDataService
{
    /// <summary>Initializes the datasource instance pointing at the specified address.</summary>
    Task Init(string serverAddress);

    /// <summary>
    /// Gets the notifications between the specified dates.
    /// </summary>
    /// <param name="startDate">Inclusive</param>
    /// <param name="endDate">Inclusive</param>
    Task<DataTable?> GetErrorNotificationsByDate(DateTimeOffset startDate, DateTimeOffset endDate);
}
