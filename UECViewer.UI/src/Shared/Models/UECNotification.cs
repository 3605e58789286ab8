/*
 * Holds one error notification in settable properties; Description and ErrorCode start as empty
 * strings, not null.
 */
namespace UECViewer.UI.Shared.Models;

public class UECNotification
{
    public int DeviceInstanceID { get; set; }
    public int DeviceTypeID { get; set; }
    public int ErrorCodeID { get; set; }
    public int SubsystemID { get; set; }
    public DateTimeOffset ErrorDtm { get; set; }
    public string Description { get; set; } = "";
    public string ErrorCode { get; set; } = "";
}
