/*
 * Turns a DateTimeOffset into local time and writes it as 24-hour year-month-day text that stays
 * the same in every culture.
 */
using System.Globalization;

namespace UECViewer.UI.Shared.Utils;

public static class DateTimeOffsetExtensions
{
    public static string ToDateTimeString(this DateTimeOffset date) =>
        date.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
}
