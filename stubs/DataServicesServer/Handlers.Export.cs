// Stand-in for the Data Services server: data export and the package files it writes.
//
// GetExportData gives one table for each DataExport. The table is named by its first FileFormatOption's
// TableName, or else after what it holds. SchemaOnly gives the table without rows.
// - EventParms: "EventParms" rows of Handlers.Logging.cs, chosen as GetEventParms chooses them.
// - EventProperty: "EventParmTypes" rows of the instruments and parameter ids given.
// - ErrorNotification: "ErrorNotifications" rows of Handlers.Alarms.cs, of the instruments and dates given.
// - DiagnosticActivities: "DiagnosticActivities", the executions in Rows<ActivityExecution> (children
//   included) of diagnostic use cases and modules started in the range; a date left at MinValue is no bound.
//   An execution's activity is the one Rows<Activity> keeps for its version in Rows<ActivityVersion>, else
//   the one the execution carries.
// - SysConfig: "SystemConfigStates", the rows GetSystemConfigDateRange (Handlers.SystemConfig.cs) gives for
//   the range, of all instruments.
// GetToolReadinessFailures: "ToolReadinessFailures", the diagnostic-module executions started in
// [start, end] whose status is Aborted, CompletedWithErrors, FailedManuallyRecoverable,
// FailedAutomaticallyRecoverable or SampleLost, of the DBIDs in the comma-separated list (none: all).
// Execution tables: ActivityExecutionID, ParentActivityExecutionID (Int64), ActivityName, ReportingRole,
// Status (String), StartedDtm, StatusDtm (DateTimeOffset).
//
// A package is a zip file. "DSPackage.xml" holds the manifest that DSPackageInfo.Serialize writes. Its
// content type is set to what the package holds: one ContentType, or Multiple with one Content entry a
// table, whose Schema is the entry's name. Each table is the entry "<ContentType>/<TableName>.xml",
// written by DataTable.WriteXml with its schema: EventParms tables are InstrumentEvents, EventProperty
// tables Events, ErrorNotification tables Alarms, DiagnosticActivities and SysConfig tables their namesakes.
// GetExportFile writes the GetExportData tables to exportPath/exportFileName, or to exportPath when no name
// is given, and returns that path.

using System.Data;
using System.IO.Compression;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    private const string PackageManifest = "DSPackage.xml";

    private static readonly ActivityExecStatus[] FailedStatuses =
    [
        ActivityExecStatus.Aborted, ActivityExecStatus.CompletedWithErrors, ActivityExecStatus.FailedManuallyRecoverable,
        ActivityExecStatus.FailedAutomaticallyRecoverable, ActivityExecStatus.SampleLost,
    ];

    public DataSet GetExportData(List<DataExport> exportItems, MethodArgs args)
    {
        var set = new DataSet();
        foreach (var (_, table) in (exportItems ?? []).Select(ExportTable))
        {
            if (set.Tables.Contains(table.TableName))
            {
                throw new DSArgumentException($"Two exports are named {table.TableName}.");
            }
            set.Tables.Add(table);
        }
        return set;
    }

    public string GetExportFile(DSPackageInfo dsPackageInfo, List<DataExport> dataExportList, string exportPath, string exportFileName, MethodArgs methodArgs) =>
        WritePackage(dsPackageInfo, exportPath, exportFileName, (dataExportList ?? []).Select(ExportTable).ToList());

    public DataTable GetToolReadinessFailures(DateTimeOffset start, DateTimeOffset end, string dbids, MethodArgs args)
    {
        HashSet<int> wanted = (dbids ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(d => int.TryParse(d, out int dbid) ? dbid : throw new DSArgumentException($"{d} is not a DBID."))
            .ToHashSet();
        return ExecutionsTable("ToolReadinessFailures", DiagnosticExecutions(start, end, ActivityReportingRole.DiagnosticModule)
            .Where(e => FailedStatuses.Contains(e.Status?.ActivityExecStatus ?? ActivityExecStatus.Unknown))
            .Where(e => wanted.Count == 0 || wanted.Contains(e.DSID.DBID)));
    }

    private (ContentInfo.ContentType Content, DataTable Table) ExportTable(DataExport item)
    {
        var (content, table) = item?.DataExportArgs switch
        {
            EventParmsExportArgs a => (ContentInfo.ContentType.InstrumentEvents, SelectedEventParms("EventParms", new GetEventParmsMethodArgs(a))),
            EventPropertyExportArgs a => (ContentInfo.ContentType.Events, ParmTypesTable("EventParmTypes", _store.Rows<EventParmType>()
                .Where(TypeFilter(new GetEventParmsMethodArgs { InstrumentID = a.InstrumentID, InstrumentIDs = a.InstrumentIDs, ParmIDs = a.ParmIDs })))),
            ErrorNotificationExportArgs a => (ContentInfo.ContentType.Alarms,
                GetErrorNotifications(new GetErrorNotificationsMethodArgs { InstrumentIDs = a.InstrumentIDs, StartDate = a.StartDate, EndDate = a.EndDate })),
            DiagnosticActivitiesExportArg a => (ContentInfo.ContentType.DiagnosticActivities, ExecutionsTable("DiagnosticActivities",
                DiagnosticExecutions(a.StartDate, a.EndDate, ActivityReportingRole.DiagnosticUseCase, ActivityReportingRole.DiagnosticModule))),
            SysConfigExportArgs a => (ContentInfo.ContentType.SysConfig, GetSystemConfigDateRange(a.StartDate, a.EndDate, null)),
            var other => throw new DSNotImplementedException($"The stand-in does not export {other?.GetType().Name ?? "an export without DataExportArgs"}."),
        };
        if (item.DataExportArgs.SchemaOnly)
        {
            table.Clear();
        }
        table.TableName = item.FileFormatOptions?.FirstOrDefault()?.TableName ?? table.TableName;
        return (content, table);
    }

    private IEnumerable<ActivityExecution> DiagnosticExecutions(DateTimeOffset start, DateTimeOffset end, params ActivityReportingRole[] roles) =>
        WithDescendants(_store.Rows<ActivityExecution>().All())
            .Where(e => roles.Contains(ActivityOf(e)?.ReportingRole ?? ActivityReportingRole.Unknown))
            .Where(e => e.StartedDtm >= start && (end == DateTimeOffset.MinValue || e.StartedDtm <= end));

    private DataTable ExecutionsTable(string name, IEnumerable<ActivityExecution> executions)
    {
        DataTable table = LogTable(name, ("ActivityExecutionID", typeof(long)), ("ParentActivityExecutionID", typeof(long)),
            ("ActivityName", typeof(string)), ("ReportingRole", typeof(string)), ("Status", typeof(string)),
            ("StartedDtm", typeof(DateTimeOffset)), ("StatusDtm", typeof(DateTimeOffset)));
        foreach (ActivityExecution e in executions)
        {
            Activity activity = ActivityOf(e);
            table.Rows.Add(LogId(e.DSID), LogId(e.ParentActivityExecution?.DSID), activity?.UniqueName, activity?.ReportingRole.ToString(),
                e.Status?.ActivityExecStatus.ToString(), e.StartedDtm, e.StatusDtm);
        }
        return table;
    }

    /// <summary>
    /// The stored activity of the execution's version, else the one the execution carries.
    /// </summary>
    private Activity ActivityOf(ActivityExecution execution)
    {
        ActivityVersion sent = execution.ActivityVersion ?? execution.ActivityVersionNode?.ActivityVersion;
        ActivityVersion version = _store.Rows<ActivityVersion>().Where(v => v.DSID == sent?.DSID).FirstOrDefault() ?? sent;
        return _store.Rows<Activity>().Where(a => a.DSID == version?.ParentActivity?.DSID).FirstOrDefault() ?? version?.ParentActivity;
    }

    private static string WritePackage(DSPackageInfo packageInfo, string path, string fileName, List<(ContentInfo.ContentType Content, DataTable Table)> tables)
    {
        if (string.IsNullOrEmpty(path) || tables.Count == 0)
        {
            throw new DSArgumentException("An export needs a path and something to export.");
        }
        string file = string.IsNullOrEmpty(fileName) ? path : Path.Combine(path, fileName);
        List<(DataTable Table, ContentInfo Entry)> entries =
            tables.Select(t => (t.Table, new ContentInfo { Type = t.Content, Schema = $"{t.Content}/{t.Table.TableName}.xml" })).ToList();
        List<ContentInfo.ContentType> contents = tables.Select(t => t.Content).Distinct().ToList();

        packageInfo ??= new DSPackageInfo();
        DSPackageContentInfo content = packageInfo.DSPackageContent;
        content.Type = contents.Count == 1
            ? Enum.Parse<DSPackageContentInfo.DSPackageContentType>(contents[0].ToString())
            : DSPackageContentInfo.DSPackageContentType.Multiple;
        content.ContentList = entries.Select(e => e.Entry).ToList();
        packageInfo.DSPackageContent = content;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using var zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create);
            using (var manifest = new StreamWriter(zip.CreateEntry(PackageManifest).Open()))
            {
                manifest.Write(packageInfo.Serialize());
            }
            foreach (var (table, entry) in entries)
            {
                using Stream stream = zip.CreateEntry(entry.Schema).Open();
                table.WriteXml(stream, XmlWriteMode.WriteSchema);
            }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            throw new DSIOException($"The stand-in cannot write {file}: {e.Message}");
        }
        return file;
    }
}
