namespace UECViewer.UI.Shared.Events;

/// <summary>
/// Transmits all the types of informational messages.
/// </summary>
public enum InfoEventType
{
    /// <summary>
    /// Shown when a query returns no notifications.
    /// </summary>
    NoResults
}
