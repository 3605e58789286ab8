/*
 * Checks how ParseDsNotifications turns table rows into notifications: null cells default and
 * string dates are parsed.
 */
using System.Data;
using UECViewer.UI.Features.ErrorList;
using Xunit;

namespace UECViewer.Tests;

public class ErrorListStoreUtilsTests
{
    /// <summary>
    /// ErrorDtm's type is a parameter so one test can cover DateTimeOffset values and another
    /// strings.
    /// </summary>
    private static DataTable NewTable(Type dateType)
    {
        var table = new DataTable();
        foreach (var column in new[] { "DeviceInstanceID", "DeviceTypeID", "ErrorCodeID", "SubsystemID" })
        {
            table.Columns.Add(column, typeof(int));
        }

        table.Columns.Add("ErrorDtm", dateType);
        return table;
    }

    [Fact]
    public void A_DBNull_column_becomes_minus_one_or_the_minimum_date()
    {
        var table = NewTable(typeof(DateTimeOffset));
        // Values follow the column order: instance, device type, error code, subsystem, then
        // ErrorDtm.
        table.Rows.Add(DBNull.Value, 2, DBNull.Value, 4, DBNull.Value);

        var notification = Assert.Single(ErrorListStoreUtils.ParseDsNotifications(table));

        Assert.Equal(-1, notification.DeviceInstanceID);
        Assert.Equal(-1, notification.ErrorCodeID);
        Assert.Equal(DateTimeOffset.MinValue, notification.ErrorDtm);
        // The code joins subsystem, device type, instance and error code: 4, 2, -1, -1.
        Assert.Equal("4.2.-1.-1", notification.ErrorCode);
    }

    [Fact]
    public void A_string_date_is_parsed()
    {
        var table = NewTable(typeof(string));
        table.Rows.Add(1, 2, 3, 4, "2024-03-05T06:07:08+01:00");

        var notification = Assert.Single(ErrorListStoreUtils.ParseDsNotifications(table));

        Assert.Equal(new DateTimeOffset(2024, 3, 5, 6, 7, 8, TimeSpan.FromHours(1)), notification.ErrorDtm);
        Assert.Equal("4.2.1.3", notification.ErrorCode);
    }
}
