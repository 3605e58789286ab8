// Stand-in for the Data Services server: the data-purge service, retention purges and bulk deletes, and
// the web host.
//
// The purge service is hosted in-process, so ConnectedToWinService is true, and its state is the one
// DataPurgeStatus kept in the store: Start enables and runs it, Stop ends both, and the last purge of
// data and of files records its start and duration.
// The subject areas are what the stand-in can purge: 1 "InstrumentEvents" (logged events and their
// values, by event time) and 2 "ErrorNotifications" (by ErrorDateTime). RetainDays starts at 0, which
// keeps everything. ExecuteDataPurge removes, in each area with RetainDays > 0, what is older than
// now - RetainDays, and returns the number of rows removed.
// ExecuteDeleteFileQueue deletes the files in Rows<QueuedFileDeletion> (e.g. the working copies of
// imported packages) and returns how many it deleted.
// DeleteAllUserData_BySoftwareType takes a SoftwareType name or number, and removes the activity
// executions whose activity has that ApplicationScope and the error notifications of software instances
// of that SoftwareType.
// RegisterWebHost_v2 keeps the name as the one StoredWebHost, which GetWebServerName_v2 returns.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record PurgeRetention(int AreaId, int RetainDays);

public sealed partial class Handlers
{
    private static readonly (int Id, string Name, string Description)[] PurgeAreas =
    [
        (1, "InstrumentEvents", "Logged instrument events and their parameter values"),
        (2, "ErrorNotifications", "Error notifications"),
    ];

    public void StartDataPurgeService()
    {
        DataPurgeStatus status = PurgeStatus();
        status.IsEnabled = status.IsRunning = true;
        status.StartedRunningAt = DateTimeOffset.Now;
    }

    public void StopDataPurgeService()
    {
        DataPurgeStatus status = PurgeStatus();
        status.IsEnabled = status.IsRunning = false;
    }

    public void SetDataPurgeAutoStart(bool autoStart) => PurgeStatus().IsSetToAutoStart = autoStart;

    public DataPurgeStatus GetDataPurgeStatus() => PurgeStatus();

    public bool ConnectedToWinService() => true;

    public List<DataPurgeSubjectArea> GetDataPurgeSubjectArea_v2(DataPurgeSubjectArea dataPurgeSubjectArea, MethodArgs args) =>
        PurgeAreas
            .Where(a => dataPurgeSubjectArea is not { PurgeSubjectAreaID: not 0 } || dataPurgeSubjectArea.PurgeSubjectAreaID == a.Id)
            .Where(a => dataPurgeSubjectArea?.IdentifyingName == null || dataPurgeSubjectArea.IdentifyingName == a.Name)
            .Select(a => new DataPurgeSubjectArea { PurgeSubjectAreaID = a.Id, IdentifyingName = a.Name, Description = a.Description, RetainDays = RetainDays(a.Id) })
            .ToList();

    public int UpdateDataPurgeSubjectArea_RetainDays_v2(DataPurgeSubjectArea dataPurgeSubjectArea, MethodArgs args)
    {
        if (dataPurgeSubjectArea == null || !PurgeAreas.Any(a => a.Id == dataPurgeSubjectArea.PurgeSubjectAreaID))
        {
            return 0;
        }
        _store.Rows<PurgeRetention>().Replace(r => r.AreaId == dataPurgeSubjectArea.PurgeSubjectAreaID,
            new PurgeRetention(dataPurgeSubjectArea.PurgeSubjectAreaID, dataPurgeSubjectArea.RetainDays));
        return 1;
    }

    public int ExecuteDataPurge_v2(MethodArgs args)
    {
        DateTimeOffset started = DateTimeOffset.Now;
        int removed = PurgeAreas.Select(a => (a.Id, Days: RetainDays(a.Id))).Where(a => a.Days > 0)
            .Sum(a => Purge(a.Id, started.AddDays(-a.Days)));
        DataPurgeStatus status = PurgeStatus();
        status.LastDBPurgeStartedAt = started;
        status.LastDBPurgeDuration = DateTimeOffset.Now - started;
        return removed;
    }

    public int ExecuteDeleteFileQueue(MethodArgs args)
    {
        DateTimeOffset started = DateTimeOffset.Now;
        List<QueuedFileDeletion> queued = _store.Rows<QueuedFileDeletion>().All();
        _store.Rows<QueuedFileDeletion>().RemoveAll(queued.Contains);
        int deleted = queued.Select(q => q.Path).Distinct().Count(path =>
        {
            bool exists = File.Exists(path);
            File.Delete(path);
            return exists;
        });
        DataPurgeStatus status = PurgeStatus();
        status.LastFilePurgeStartedAt = started;
        status.LastFilePurgeDuration = DateTimeOffset.Now - started;
        return deleted;
    }

    public void DeleteAllUserData_BySoftwareType_v2(string softwareType, MethodArgs arg)
    {
        if (!Enum.TryParse(softwareType, ignoreCase: true, out SoftwareType type))
        {
            throw new DSArgumentException($"{softwareType} is not a software type.");
        }
        List<ActivityExecution> executions = _store.Rows<ActivityExecution>().Where(e => ActivityOf(e)?.ApplicationScope == type);
        _store.Rows<ActivityExecution>().RemoveAll(executions.Contains);
        HashSet<DSID> instances = _store.Rows<SoftwareInstance>().Where(s => s.SoftwareType == type).Select(s => s.DSID).ToHashSet();
        _store.Rows<ErrorNotification>().RemoveAll(n => n.SoftwareInstanceID != null && instances.Contains(n.SoftwareInstanceID));
    }

    public void RegisterWebHost_v2(string webHostName, MethodArgs args)
    {
        if (string.IsNullOrWhiteSpace(webHostName))
        {
            throw new DSArgumentException("RegisterWebHost needs a host name.");
        }
        _store.Rows<StoredWebHost>().Replace(_ => true, new StoredWebHost(webHostName));
    }

    private DataPurgeStatus PurgeStatus()
    {
        Table<DataPurgeStatus> rows = _store.Rows<DataPurgeStatus>();
        lock (rows)
        {
            DataPurgeStatus status = rows.All().SingleOrDefault();
            if (status == null)
            {
                status = new DataPurgeStatus();
                rows.Add(status);
            }
            return status;
        }
    }

    private int RetainDays(int areaId) =>
        _store.Rows<PurgeRetention>().Where(r => r.AreaId == areaId).SingleOrDefault()?.RetainDays ?? 0;

    private int Purge(int areaId, DateTimeOffset cutoff)
    {
        if (areaId == 2)
        {
            return _store.Rows<ErrorNotification>().RemoveAll(n => n.ErrorDateTime < cutoff);
        }
        HashSet<long> old = _store.Rows<LoggedEvent>().Where(e => e.At < cutoff).Select(e => e.Id).ToHashSet();
        return _store.Rows<LoggedParm>().RemoveAll(p => old.Contains(p.EventId)) + _store.Rows<LoggedEvent>().RemoveAll(e => old.Contains(e.Id));
    }
}
