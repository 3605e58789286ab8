// Example of the library: begins a session, saves a few error notifications and reads them back by date.
// Needs the stand-in server that Rendario.DataServices.Client.NetStandard.dll.config points at:
//   dotnet run --project stubs/DataServicesServer -- --urls http://localhost:8733

using System.Data;
using Rendario.DataServices;
using Rendario.DataServices.Types;

DSInstance.BeginSession();
Console.WriteLine($"Session {DSInstance.SessionHandle.Value} with Data Services {DSInstance.Service.ServiceVersion}");

var now = DateTimeOffset.Now;
var alarms = DSInstance.Service.AlarmMethods;
alarms.SaveErrorNotifications(
[
    new ErrorNotification { ErrorDateTime = now.AddMinutes(-20), Message = "Vacuum not reached", ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(101, 2, 7, 1) },
    new ErrorNotification { ErrorDateTime = now.AddMinutes(-10), Message = "Stage limit switch hit", ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(305, 4, 2, 1) },
    new ErrorNotification { ErrorDateTime = now.AddMinutes(-5), Message = "Detector over temperature", ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(12, 6, 1, 2) },
]);

DataTable saved = alarms.GetErrorNotificationsByDate(now.AddHours(-1), now, null);
Console.WriteLine($"{saved.Rows.Count} error notifications in the last hour:");
foreach (DataRow row in saved.Rows)
{
    Console.WriteLine($"  {row["ErrorDtm"]}  {row["SubsystemID"]}.{row["DeviceTypeID"]}.{row["DeviceInstanceID"]}.{row["ErrorCodeID"]}  {row["Message"]}");
}
