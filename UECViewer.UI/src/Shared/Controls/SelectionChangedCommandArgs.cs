namespace UECViewer.UI.Shared.Controls;

/// <summary>
/// Tells which end of the selected range moved, and to which date.
/// </summary>
public class SelectionChangedCommandArgs
{
    public ChangedDate ChangedDate { get; set; }
    public DateTimeOffset SelectedDate { get; set; }
}
