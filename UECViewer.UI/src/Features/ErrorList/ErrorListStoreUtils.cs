/*
 * Converts each row of a notifications DataTable into a UECNotification. Null (DBNull) cells
 * become placeholder values, the description is left empty, and a dotted error code is built from
 * the four IDs.
 */
using System.Data;
using System.Linq;
using UECViewer.UI.Shared.Models;

namespace UECViewer.UI.Features.ErrorList;

public static class ErrorListStoreUtils
{
    public static List<UECNotification> ParseDsNotifications(DataTable notifications)
    {
        return notifications.Rows.Cast<DataRow>().Select(row =>
        {
            var notification = new UECNotification()
            {
                DeviceInstanceID = ParseInt(row["DeviceInstanceID"]),
                DeviceTypeID = ParseInt(row["DeviceTypeID"]),
                ErrorCodeID = ParseInt(row["ErrorCodeID"]),
                SubsystemID = ParseInt(row["SubsystemID"]),
                ErrorDtm = ParseDateTimeOffset(row["ErrorDtm"]),
                Description = ""
            };
            notification.ErrorCode = $"{notification.SubsystemID}.{notification.DeviceTypeID}.{notification.DeviceInstanceID}.{notification.ErrorCodeID}";
            return notification;
        }).ToList();
    }

    /// <summary>
    /// Unboxing needs a boxed int, so a non-null value of any other type throws
    /// InvalidCastException.
    /// </summary>
    private static int ParseInt(object value) => value is not DBNull ? (int)value : -1;

    private static string ParseString(object value) => value is not DBNull ? (string)value : "";

    /// <summary>
    /// Text is parsed with DateTimeOffset.Parse, any other non-null value must be a boxed
    /// DateTimeOffset, and DBNull yields MinValue.
    /// </summary>
    private static DateTimeOffset ParseDateTimeOffset(object value) => value is not DBNull ? value is string ? DateTimeOffset.Parse((string)value) : (DateTimeOffset)value : DateTimeOffset.MinValue;
}
