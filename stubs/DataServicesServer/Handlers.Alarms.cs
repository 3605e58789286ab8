// Stand-in for the Data Services server: error notifications and the error configuration.
//
// GetErrorNotifications returns the table "ErrorNotifications", newest first, with the columns
// DeviceInstanceID, DeviceTypeID, ErrorCodeID, SubsystemID (Int32, DBNull without an
// ErrorSubsystemDeviceIdentifier), ErrorDtm (DateTimeOffset), Message (String), SoftwareInstanceID
// and InstrumentID (Int64, DBNull when unknown).
// A date range wins over DaysBeforeLatest, and DaysBeforeLatest 0 counts as not given, as the library's
// Validate treats it. An error definition ID is an ErrorCodeID. A notification belongs to the instrument
// whose ComputerName is that of its software instance, looked up when read in the store's
// Rows<SoftwareInstance>() and Rows<Instrument>().

using System.Data;
using System.Xml;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredErrorConfig(string Xml);

public sealed partial class Handlers
{
    public void SaveErrorNotifications_v2(List<ErrorNotification> errorNotifications, MethodArgs arg)
    {
        if (errorNotifications == null || errorNotifications.Count == 0 || errorNotifications.Contains(null))
        {
            throw new DSArgumentException("No Notifications found to save");
        }
        _store.Rows<ErrorNotification>().AddRange(errorNotifications);
    }

    public DataTable GetErrorNotifications(MethodArgs args)
    {
        var query = args as GetErrorNotificationsMethodArgs ?? new GetErrorNotificationsMethodArgs();
        query.Validate();

        List<ErrorNotification> rows = _store.Rows<ErrorNotification>().All();
        if (query.StartDate != DateTimeOffset.MinValue || query.EndDate != DateTimeOffset.MinValue)
        {
            rows = rows.Where(n => n.ErrorDateTime >= query.StartDate && n.ErrorDateTime <= query.EndDate).ToList();
        }
        else if (query.DaysBeforeLatest is int days && days > 0 && rows.Count > 0)
        {
            DateTimeOffset from = rows.Max(n => n.ErrorDateTime).AddDays(-days);
            rows = rows.Where(n => n.ErrorDateTime >= from).ToList();
        }

        var table = new DataTable("ErrorNotifications");
        foreach (string column in new[] { "DeviceInstanceID", "DeviceTypeID", "ErrorCodeID", "SubsystemID" })
        {
            table.Columns.Add(column, typeof(int));
        }
        table.Columns.Add("ErrorDtm", typeof(DateTimeOffset));
        table.Columns.Add("Message", typeof(string));
        table.Columns.Add("SoftwareInstanceID", typeof(long));
        table.Columns.Add("InstrumentID", typeof(long));

        var selected = rows
            .Select(n => (Notification: n, Instrument: InstrumentOf(n.SoftwareInstanceID)))
            .Where(r => query.InstrumentIDs is not { Count: > 0 } || query.InstrumentIDs.Contains(r.Instrument))
            .Where(r => query.ErrorDefinitionIDs is not { Count: > 0 }
                || r.Notification.ErrorIdentifier is ErrorSubsystemDeviceIdentifier id && query.ErrorDefinitionIDs.Contains(id.ErrorCodeID))
            .OrderByDescending(r => r.Notification.ErrorDateTime)
            .Skip(query.SkipN ?? 0)
            .Take(query.TopN ?? int.MaxValue);
        foreach (var (n, instrument) in selected)
        {
            var id = n.ErrorIdentifier as ErrorSubsystemDeviceIdentifier;
            table.Rows.Add(
                id?.DeviceInstanceID ?? (object)DBNull.Value,
                id?.DeviceTypeID ?? (object)DBNull.Value,
                id?.ErrorCodeID ?? (object)DBNull.Value,
                id?.SubsystemID ?? (object)DBNull.Value,
                n.ErrorDateTime,
                n.Message,
                n.SoftwareInstanceID?.IntValue ?? (object)DBNull.Value,
                instrument?.IntValue ?? (object)DBNull.Value);
        }
        return table;
    }

    private DSID InstrumentOf(DSID softwareInstanceID)
    {
        string computer = _store.Rows<SoftwareInstance>().Where(s => s.DSID == softwareInstanceID).FirstOrDefault()?.ComputerName;
        return computer == null ? null : _store.Rows<Instrument>()
            .Where(i => string.Equals(i.ComputerName, computer, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault()?.DSID;
    }

    public string GetErrorConfig_v2(MethodArgs args) =>
        _store.Rows<StoredErrorConfig>().All().SingleOrDefault()?.Xml ?? "";

    public void SaveErrorConfig_v2(string xmlConfig, MethodArgs args)
    {
        try
        {
            new XmlDocument { XmlResolver = null }.LoadXml(xmlConfig ?? "");
        }
        catch (XmlException e)
        {
            throw new DSArgumentException("The error configuration is not well-formed XML: " + e.Message);
        }
        _store.Rows<StoredErrorConfig>().Replace(_ => true, new StoredErrorConfig(xmlConfig));
    }

    public void DeleteAlarms_v2(int retainDays, MethodArgs args)
    {
        DateTimeOffset cutoff = DateTimeOffset.Now.AddDays(-retainDays);
        _store.Rows<ErrorNotification>().RemoveAll(n => n.ErrorDateTime < cutoff);
    }

    public void DeleteAllAlarmsAndConfig_v2(MethodArgs args)
    {
        _store.Rows<ErrorNotification>().RemoveAll(_ => true);
        _store.Rows<StoredErrorConfig>().RemoveAll(_ => true);
    }
}
