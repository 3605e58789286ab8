/*
 * Saves error notifications and the error configuration through the alarm methods and reads them
 * back. Date queries return rows newest first, and the day used here is not used by other tests,
 * so only these rows match.
 */
using System.Data;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class AlarmTests(StandInFixture standIn)
{
    [Fact]
    public void Error_notifications_are_read_back_by_date_newest_first_and_paged()
    {
        var alarms = standIn.Service.AlarmMethods;
        var day = new DateTimeOffset(2001, 2, 3, 0, 0, 0, TimeSpan.Zero);
        alarms.SaveErrorNotifications([Notification(day.AddHours(1), 11), Notification(day.AddHours(2), 12), Notification(day.AddDays(2), 13)]);

        // The third notification is two days later and outside the range, so only 12 and 11
        // return, newest first.
        DataTable read = alarms.GetErrorNotificationsByDate(day, day.AddDays(1), null);
        Assert.Equal(new[] { 12, 11 }, read.Rows.Cast<DataRow>().Select(r => (int)r["ErrorCodeID"]));
        Assert.Equal(day.AddHours(2), (DateTimeOffset)read.Rows[0]["ErrorDtm"]);
        // Skipping one row and taking one gives the older notification, 11.
        DataTable page = alarms.GetErrorNotificationsByDate(day, day.AddDays(1), null, topN: 1, skipN: 1);
        Assert.Equal(11, (int)Assert.Single(page.Rows.Cast<DataRow>())["ErrorCodeID"]);

        // The range is reversed, and the refusal is expected from a Service pointed at
        // localhost:1, so the check must come before any request.
        var unreachable = new Service("localhost:1", ServiceBindingType.Http).AlarmMethods;
        Assert.Throws<DSArgumentException>(() => unreachable.GetErrorNotificationsByDate(day.AddDays(1), day, null));
    }

    [Fact]
    public void The_error_configuration_is_stored_and_malformed_xml_is_refused()
    {
        var alarms = standIn.Service.AlarmMethods;
        const string config = "<ErrorConfig><Error Code=\"101\" Severity=\"High\" /></ErrorConfig>";

        alarms.SaveErrorConfig(config);
        // The unclosed element is refused and does not replace the stored text, which reads back
        // unchanged.
        Assert.Throws<DSArgumentException>(() => alarms.SaveErrorConfig("<ErrorConfig>"));
        Assert.Equal(config, alarms.GetErrorConfig());
    }

    /// <summary>
    /// The code is the first argument of ErrorSubsystemDeviceIdentifier and reads back as the
    /// ErrorCodeID column.
    /// </summary>
    private static ErrorNotification Notification(DateTimeOffset at, int errorCode) => new()
    {
        ErrorDateTime = at,
        Message = "error " + errorCode,
        ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(errorCode, 1, 2, 3),
    };
}
