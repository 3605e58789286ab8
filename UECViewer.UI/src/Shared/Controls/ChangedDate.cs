/*
 * Names the two ends of a date range as Start and End.
 */
namespace UECViewer.UI.Shared.Controls;

public enum ChangedDate
{
    Start,
    End
}
