// Stand-in for the Data Services server: package import (ImportEventParms of Handlers.Logging.cs reads the
// same way).
//
// Reads the packages Handlers.Export.cs writes, from a path the stand-in can open. The manifest
// "DSPackage.xml" must load with DSPackageInfo.Deserialize. Each entry "<ContentType>/<TableName>.xml" is
// inserted by its content type, into the rows the stand-in's other operations read:
// - InstrumentEvents ("EventParms" rows) as Handlers.Logging.cs logs them, with the instrument the args name
//   for rows without one;
// - Alarms ("ErrorNotifications" rows) as error notifications;
// - DiagnosticActivities (execution rows) as executions in Rows<ActivityExecution> with new ids, each carrying
//   an activity of its ActivityName and ReportingRole, under the imported execution of its parent id;
// - Events ("EventParmTypes" rows) as parameter types of their instruments, unless the triple is known;
// - SysConfig ("SystemConfigStates" rows) as states of each Configuration's instrument from StartDateTime,
//   in place of a state of the same start, as SaveSystemConfig stores them.
// ImportEventParms takes InstrumentEvents only. Content not taken, or a file that is no such package, is
// refused before anything is inserted.
// Afterwards the working copy goes to the delete-file queue (Rows<QueuedFileDeletion>, emptied by
// ExecuteDeleteFileQueue), or, with DeleteWorkingCopy false, is kept as an archive renamed
// "<name>_yyyyMMddHHmmss<extension>".

using System.Data;
using System.IO.Compression;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record QueuedFileDeletion(string Path);

public sealed partial class Handlers
{
    public void ImportDsPackage(string importFilePath, SessionHandle sessionHandle, MethodArgs args)
    {
        var options = args as ImportDsPackageMethodArgs ?? new ImportDsPackageMethodArgs();
        ImportPackage(importFilePath, options.DeleteWorkingCopy, options.Instrument?.DSID, ContentInfo.ContentType.InstrumentEvents,
            ContentInfo.ContentType.Alarms, ContentInfo.ContentType.DiagnosticActivities, ContentInfo.ContentType.Events, ContentInfo.ContentType.SysConfig);
    }

    private void ImportPackage(string path, bool deleteWorkingCopy, DSID instrument, params ContentInfo.ContentType[] accepted)
    {
        List<(ContentInfo.ContentType Content, DataTable Table)> tables;
        try
        {
            using ZipArchive zip = ZipFile.OpenRead(path);
            using (var manifest = new StreamReader(zip.GetEntry(PackageManifest)?.Open() ?? throw new InvalidDataException($"no {PackageManifest}")))
            {
                DSPackageInfo.Deserialize(manifest.ReadToEnd());
            }
            tables = zip.Entries.Where(e => e.FullName != PackageManifest).Select(e =>
            {
                var table = new DataTable();
                using Stream stream = e.Open();
                table.ReadXml(stream);
                return (Enum.Parse<ContentInfo.ContentType>(e.FullName.Split('/')[0]), table);
            }).ToList();
        }
        catch (Exception e) when (e is not DSException)
        {
            throw new DSArgumentException($"{path} is not a package the stand-in can read: {e.Message}");
        }

        List<ContentInfo.ContentType> refused = tables.Select(t => t.Content).Except(accepted).ToList();
        if (refused.Count > 0)
        {
            throw new DSNotImplementedException($"The stand-in does not import {string.Join(", ", refused)} content here.");
        }
        foreach (var (content, table) in tables)
        {
            IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>();
            switch (content)
            {
                case ContentInfo.ContentType.Alarms:
                    _store.Rows<ErrorNotification>().AddRange(rows.Select(ImportedNotification));
                    break;
                case ContentInfo.ContentType.DiagnosticActivities:
                    _store.Rows<ActivityExecution>().AddRange(ImportedExecutions(rows));
                    break;
                case ContentInfo.ContentType.Events:
                    foreach (DataRow row in rows)
                    {
                        ParmType(new DSID((long)row["InstrumentID"]), (string)row["EventName"], (string)row["ParmName"],
                            Enum.Parse<ParameterType>((string)row["ParameterType"]));
                    }
                    break;
                case ContentInfo.ContentType.SysConfig:
                    foreach (DataRow row in rows)
                    {
                        SaveSystemConfigState(ReadDataContract<SystemConfigInstrument>((string)row["Configuration"],
                            "A system configuration of the package is no SystemConfigInstrument: "), (DateTimeOffset)row["StartDateTime"]);
                    }
                    break;
                default:
                    ImportEventParmRows(table, instrument);
                    break;
            }
        }

        if (deleteWorkingCopy)
        {
            _store.Rows<QueuedFileDeletion>().Add(new QueuedFileDeletion(path));
        }
        else
        {
            File.Move(path, Path.Combine(Path.GetDirectoryName(path),
                $"{Path.GetFileNameWithoutExtension(path)}_{DateTime.Now:yyyyMMddHHmmss}{Path.GetExtension(path)}"));
        }
    }

    /// <summary>
    /// The executions of the rows, with ids of this store; a parent among the rows is the one imported with it.
    /// </summary>
    private List<ActivityExecution> ImportedExecutions(IEnumerable<DataRow> rows)
    {
        Dictionary<object, DSID> ids = rows.Select(r => r["ActivityExecutionID"]).Distinct().ToDictionary(id => id, _ => _store.NewDSID());
        return rows.Select(r => new ActivityExecution
        {
            DSID = ids[r["ActivityExecutionID"]],
            ParentActivityExecution = ids.TryGetValue(r["ParentActivityExecutionID"], out DSID parent) ? new ActivityExecution { DSID = parent } : null,
            ActivityVersion = new ActivityVersion
            {
                ParentActivity = new Activity { UniqueName = r["ActivityName"] as string, ReportingRole = Enum.Parse<ActivityReportingRole>((string)r["ReportingRole"]) },
            },
            StartedDtm = (DateTimeOffset)r["StartedDtm"],
            StatusDtm = (DateTimeOffset)r["StatusDtm"],
            Status = new ActivityExecutionStatus(Enum.Parse<ActivityExecStatus>((string)r["Status"]), (DateTimeOffset)r["StatusDtm"]),
        }).ToList();
    }

    private static ErrorNotification ImportedNotification(DataRow row) => new()
    {
        ErrorDateTime = (DateTimeOffset)row["ErrorDtm"],
        Message = row["Message"] as string,
        SoftwareInstanceID = row["SoftwareInstanceID"] is long id ? new DSID(id) : null,
        ErrorIdentifier = row["ErrorCodeID"] is int code
            ? new ErrorSubsystemDeviceIdentifier(code, (int)row["SubsystemID"], (int)row["DeviceTypeID"], (int)row["DeviceInstanceID"])
            : null,
    };
}
