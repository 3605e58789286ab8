// Stand-in for the Data Services server: activities, activity versions, executions, dispositions and
// their deletes (diagnostic use cases and results go through the same operations; retention policies are
// in Handlers.Elements.cs).
//
// Activities, versions and executions are kept as the library's types in Rows<Activity>,
// Rows<ActivityVersion> and Rows<ActivityExecution>, as sent, with the DSID given here. A sent DSID
// that carries a Guid names the row with that Guid, otherwise the row with its (DBID, Value).
// - SaveActivity updates the activity with the sent id or, without one, the one with the same UniqueName
//   and ApplicationScope; otherwise it adds one.
// - SaveActivityVersion updates the version with the sent id or, without one, its activity's latest
//   version when that has the same Description and nodes (label and version), so registering a manifest
//   again changes nothing; otherwise it adds one with VersionNbr one above the activity's highest. Its
//   ParentActivity must be a stored activity.
// - GetActivityVersion: the version with that id; an activity's id gives that activity's latest version
//   (highest VersionNbr). With no id, the latest version of the activity named in the args.
//   GetActivityVersions gives the latest version of each activity. ApplicationScope Unknown is any scope.
//   Versions are read with ParentActivity set to the stored activity.
// - The latest execution is the one with the greatest StartedDtm, then the greatest id. An execution's
//   agent is the DSAgentID of the session it was saved under or, when that has none, the stored agent
//   whose LoginName is the session's AgentUserName (ignoring case); FilterByAgentID reads only that
//   agent's. Without includeHistory the StatusHistory comes back empty.
// - The ElementProperties sent inside an execution are saved as its element properties (Handlers.Elements.cs),
//   which GetElementProperties and GetSpearData read; the stored execution keeps none.
// - SaveMetrologySessionMethodArgs links the session to ForFileID (Rows<FileMetrologySession>); the
//   only UpdateVisibilityType, Unknown, leaves the other sessions of the file as they are. Metadata and
//   the patterning property set stay inside the execution, with a DSID given here.
// - UpdateActivityExecutionStatus sets Status and StatusDtm; the library's Status setter appends the
//   previous status to StatusHistory. UpdateActivityExecutionsVisibility sets IsVisible on executions
//   that have one.
// - A recipe execution (GetLatestRecipeDSID_ByItemLabels) is one whose activity's ActivityType, or its
//   ReportingRole when the type is Unknown, is Recipe; labels are the execution's and its Item's.
// - Deleting an activity takes its versions, a version its dispositions and executions, an execution its
//   descendant executions and beam controls; with DeleteChildRecords false any of these is a
//   DSDependentRecordsExistException. A soft delete moves the rows to Rows<DeletedActivityRow>, out of
//   every read. The count returned is of all rows taken.

using System.Runtime.Serialization;
using Rendario.DataServices.Types;
using static DataServicesServer.FileRecords;

namespace DataServicesServer;

public sealed record ActivityBeamControl(DSID ActivityExecutionID, BeamControl BeamControl);

public sealed record ActivityExecutionAgent(DSID ActivityExecutionID, long AgentID);

public sealed record DeletedActivityRow(object Row);

public sealed partial class Handlers
{
    public DSID SaveActivity(Activity activity, SessionHandle sessionHandle, MethodArgs args)
    {
        Activity stored = ActivityRow<Activity>(activity.DSID) ?? (DSID.IsNullOrEmpty(activity.DSID)
            ? _store.Rows<Activity>().Where(a => a.UniqueName == activity.UniqueName && a.ApplicationScope == activity.ApplicationScope).FirstOrDefault()
            : null);
        activity.DSID = stored?.DSID ?? _store.NewDSID(activity.DSID);
        _store.Rows<Activity>().Replace(a => ReferenceEquals(a, stored), activity);
        RecordSource(activity.DSID, sessionHandle, args);
        return activity.DSID;
    }

    public Activity GetActivity_v2(DSID activityID, MethodArgs args) => ActivityRow<Activity>(activityID);

    public DSID SaveActivityVersion(ActivityVersion activityVersion, SessionHandle sessionHandle, MethodArgs args)
    {
        Activity parent = ActivityRow<Activity>(activityVersion.ParentActivity?.DSID)
            ?? throw new DSDataNotFoundException("The version's ParentActivity is not a saved activity.");
        ActivityVersion latest = LatestVersionOf(parent);
        ActivityVersion stored = ActivityRow<ActivityVersion>(activityVersion.DSID) ?? (DSID.IsNullOrEmpty(activityVersion.DSID)
            && latest?.Description == activityVersion.Description && NodeList(latest).SequenceEqual(NodeList(activityVersion)) ? latest : null);
        activityVersion.DSID = stored?.DSID ?? _store.NewDSID(activityVersion.DSID);
        activityVersion.VersionNbr = stored?.VersionNbr ?? (latest?.VersionNbr ?? 0) + 1;
        activityVersion.ParentActivity = parent;
        _store.Rows<ActivityVersion>().Replace(v => ReferenceEquals(v, stored), activityVersion);
        RecordSource(activityVersion.DSID, sessionHandle, args);
        return activityVersion.DSID;
    }

    public ActivityVersion GetActivityVersion(DSID activityVersionID, MethodArgs args)
    {
        ActivityVersion version = activityVersionID == null
            ? ActivitiesNamedIn(args).Select(LatestVersionOf).FirstOrDefault(v => v != null)
            : ActivityRow<ActivityVersion>(activityVersionID) ?? LatestVersionOf(ActivityRow<Activity>(activityVersionID));
        return version == null ? null : WithParentActivity(version);
    }

    public List<ActivityVersion> GetActivityVersions(MethodArgs args) =>
        ActivitiesNamedIn(args).Select(LatestVersionOf).Where(v => v != null).Select(WithParentActivity).ToList();

    public SaveActivityExecutionReturnVals SaveActivityExecution_v2(ActivityExecution activityExecution, SessionHandle sessionHandle, MethodArgs args)
    {
        var saved = new SaveActivityExecutionReturnVals { ElementID = SaveActivityExecutionRow(activityExecution, sessionHandle, args) };
        if (args is SaveMetrologySessionMethodArgs session && !DSID.IsNullOrEmpty(session.ForFileID))
        {
            _store.Rows<FileMetrologySession>().Replace(s => s.SessionID == saved.ElementID, new FileMetrologySession(session.ForFileID, saved.ElementID));
        }
        DsMetadata metadata = (activityExecution as GisActivityExecution)?.Metadata ?? (activityExecution as PatterningActivityExecution)?.Metadata;
        if (metadata != null)
        {
            saved.MetadataID = metadata.DSID = IdOrNew(metadata.DSID);
        }
        if (activityExecution is PatterningActivityExecution { ApplicationFileData: PropertySet propertySet })
        {
            saved.PropertySetID = propertySet.DSID = IdOrNew(propertySet.DSID);
        }
        return saved;
    }

    public void SaveActivityExecutions_v2(List<ActivityExecution> actExecs, SessionHandle sessionHandle, MethodArgs args)
    {
        foreach (ActivityExecution activityExecution in actExecs ?? [])
        {
            SaveActivityExecutionRow(activityExecution, sessionHandle, args);
        }
    }

    public void SaveBeamControl(BeamControl beamControl, DSID activityExecutionID, SessionHandle sessionHandle, MethodArgs args)
    {
        ActivityExecution execution = ActivityRow<ActivityExecution>(activityExecutionID)
            ?? throw new DSDataNotFoundException($"No activity execution {activityExecutionID}.");
        _store.Rows<ActivityBeamControl>().Add(new ActivityBeamControl(execution.DSID, beamControl));
    }

    public ActivityExecution GetActivityExecution(DSID activityExecutionID, bool includeHistory, MethodArgs args) =>
        ExecutionAsRead(ActivityRow<ActivityExecution>(activityExecutionID), includeHistory, args);

    public ActivityExecution GetActivityExecution_ByActivityVersion(DSID activityVersionID, bool includeHistory, MethodArgs args) =>
        LatestExecution(e => ExecutionVersionID(e) is DSID version && ActivityIdMatches(version, activityVersionID), includeHistory, args);

    public ActivityExecution GetActivityExecution_ByIdentifier(Identifier identifier, bool includeHistory, MethodArgs args) =>
        LatestExecution(e => e.Labels.Any(l => l.TypeID == identifier?.TypeID && l.Value == identifier.Value), includeHistory, args);

    public List<ActivityExecution> GetActivityExecutions_ByParentActivityExec_v2(ActivityExecution parentActivityExecution, MethodArgs args) =>
        _store.Rows<ActivityExecution>()
            .Where(e => e.ParentActivityExecution?.DSID is DSID parent && ActivityIdMatches(parent, parentActivityExecution?.DSID))
            .Select(e => ExecutionAsRead(e, true, args))
            .Where(e => e != null)
            .ToList();

    public void UpdateActivityExecutionStatus(DSID activityExecutionID, ActivityExecutionStatus activityExecutionStatus, SessionHandle sessionHandle, MethodArgs args)
    {
        ActivityExecution execution = ActivityRow<ActivityExecution>(activityExecutionID)
            ?? throw new DSDataNotFoundException($"No activity execution {activityExecutionID}.");
        execution.Status = activityExecutionStatus;
        execution.StatusDtm = activityExecutionStatus.ActivityExecDateTime;
    }

    public void UpdateActivityExecutionsVisibility(List<VisibleElement> visibilities, SessionHandle sessionHandle, MethodArgs args)
    {
        foreach (VisibleElement visibility in visibilities.Where(v => v.IsVisibleIsSet))
        {
            if (ActivityRow<ActivityExecution>(visibility.VisibleElementID) is IHasVisibility execution)
            {
                execution.IsVisible = visibility.IsVisible;
            }
        }
    }

    public void SaveActivityDisposition(ActivityDisposition activityDisposition, SessionHandle sessionHandle, MethodArgs args)
    {
        ActivityVersion version = ActivityRow<ActivityVersion>(activityDisposition.ActivityVersionID)
            ?? throw new DSDataNotFoundException($"No activity version {activityDisposition.ActivityVersionID}.");
        activityDisposition.ActivityVersionID = version.DSID;
        _store.Rows<ActivityDisposition>().Add(activityDisposition);
    }

    public List<ActivityDisposition> GetActivityDisposition(DSID activityVersionID, GetActivityDispositionMethodArgs args)
    {
        args ??= new GetActivityDispositionMethodArgs();
        return _store.Rows<ActivityDisposition>()
            .Where(d => ActivityIdMatches(d.ActivityVersionID, activityVersionID)
                && (args.StartDtm is not DateTimeOffset start || d.DispositionDtm >= start)
                && (args.EndDtm is not DateTimeOffset end || d.DispositionDtm <= end))
            .OrderByDescending(d => d.DispositionDtm)
            .Take(args.TopN ?? int.MaxValue)
            .ToList();
    }

    public DSID GetLatestRecipeDSID_ByItemLabels(string waferId, string lotId, string trackingId, MethodArgs args)
    {
        (IdentifierType Type, string Value)[] wanted = [(IdentifierType.WaferID, waferId), (IdentifierType.LotID, lotId), (IdentifierType.TrackingID, trackingId)];
        return LatestExecution(e =>
            ActivityTypeIDOf(ActivityRow<ActivityVersion>(ExecutionVersionID(e))?.ParentActivity) == (int)ActivityReportingRole.Recipe
            && wanted.All(w => w.Value == null || e.Labels.Concat(e.Item?.Labels ?? []).Any(l => l.TypeID == w.Type && l.Value == w.Value)),
            true, args)?.DSID;
    }

    private int DeleteActivity(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        List<Activity> activities = _store.Rows<Activity>().Where(a => ActivityIdMatches(a.DSID, elementID));
        return DeleteActivityRows([.. activities], activities.SelectMany(VersionsOf).ToList(), [], hardDelete, args);
    }

    private int DeleteActivityVersion(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        DeleteActivityRows([], _store.Rows<ActivityVersion>().Where(v => ActivityIdMatches(v.DSID, elementID)), [], hardDelete, args);

    private int DeleteActivityExecution(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        DeleteActivityRows([], [], _store.Rows<ActivityExecution>().Where(e => ActivityIdMatches(e.DSID, elementID)), hardDelete, args);

    /// <summary>
    /// Takes the given rows with everything that hangs below them; the first row is the element named.
    /// </summary>
    private int DeleteActivityRows(List<object> rows, List<ActivityVersion> versions, List<ActivityExecution> executions, bool hardDelete, DeleteElementMethodArgs args)
    {
        executions.AddRange(_store.Rows<ActivityExecution>().Where(e => versions.Any(v => ExecutionVersionID(e) is DSID id && ActivityIdMatches(v.DSID, id))));
        for (int i = 0; i < executions.Count; i++)
        {
            executions.AddRange(_store.Rows<ActivityExecution>().Where(e => e.ParentActivityExecution?.DSID is DSID parent
                && ActivityIdMatches(executions[i].DSID, parent) && !executions.Contains(e)));
        }
        rows.AddRange(versions);
        rows.AddRange(_store.Rows<ActivityDisposition>().Where(d => versions.Any(v => v.DSID == d.ActivityVersionID)));
        rows.AddRange(executions);
        rows.AddRange(_store.Rows<ActivityBeamControl>().Where(b => executions.Any(e => e.DSID == b.ActivityExecutionID)));
        if (!args.DeleteChildRecords && rows.Count > 1)
        {
            throw new DSDependentRecordsExistException($"The element has {rows.Count - 1} dependent records and DeleteChildRecords is not set.");
        }

        int removed = _store.Rows<Activity>().RemoveAll(rows.Contains) + _store.Rows<ActivityVersion>().RemoveAll(rows.Contains)
            + _store.Rows<ActivityDisposition>().RemoveAll(rows.Contains) + _store.Rows<ActivityExecution>().RemoveAll(rows.Contains)
            + _store.Rows<ActivityBeamControl>().RemoveAll(rows.Contains);
        if (!hardDelete)
        {
            _store.Rows<DeletedActivityRow>().AddRange(rows.Select(r => new DeletedActivityRow(r)));
        }
        return removed;
    }

    private DSID SaveActivityExecutionRow(ActivityExecution activityExecution, SessionHandle sessionHandle, MethodArgs args)
    {
        ActivityExecution stored = ActivityRow<ActivityExecution>(activityExecution.DSID);
        activityExecution.DSID = stored?.DSID ?? _store.NewDSID(activityExecution.DSID);
        var properties = (ElementPropertyCollection)Member<Element>(activityExecution, "_elementProperties");
        activityExecution.ElementProperties = null;
        _store.Rows<ActivityExecution>().Replace(e => ReferenceEquals(e, stored), activityExecution);
        if (properties != null)
        {
            properties.ElementID = activityExecution.DSID;
            SaveElementProperties(properties, null);
        }
        RecordSource(activityExecution.DSID, sessionHandle, args);

        Session session = _store.Rows<StoredSession>().Where(s => s.Id == sessionHandle?.Value).FirstOrDefault()?.Session;
        long agent = session?.DSAgentID > 0 ? session.DSAgentID
            : _store.Rows<Agent>().Where(a => SameText(a.LoginName, session?.AgentUserName)).FirstOrDefault()?.DSID.IntValue ?? 0;
        if (agent > 0)
        {
            _store.Rows<ActivityExecutionAgent>().Replace(a => a.ActivityExecutionID == activityExecution.DSID, new ActivityExecutionAgent(activityExecution.DSID, agent));
        }
        return activityExecution.DSID;
    }

    private ActivityExecution LatestExecution(Func<ActivityExecution, bool> match, bool includeHistory, MethodArgs args) =>
        ExecutionAsRead(_store.Rows<ActivityExecution>()
            .Where(e => match(e) && ExecutionAsRead(e, true, args) != null)
            .MaxBy(e => (e.StartedDtm, e.DSID.IntValue)), includeHistory, args);

    private ActivityExecution ExecutionAsRead(ActivityExecution execution, bool includeHistory, MethodArgs args)
    {
        if (execution == null || args?.FilterByAgentID is long agent
            && !_store.Rows<ActivityExecutionAgent>().Where(a => a.ActivityExecutionID == execution.DSID && a.AgentID == agent).Any())
        {
            return null;
        }
        if (includeHistory)
        {
            return execution;
        }
        ActivityExecution copy = CopyOfActivityRow(execution);
        copy.StatusHistory = [];
        return copy;
    }

    private static DSID ExecutionVersionID(ActivityExecution execution) =>
        execution.ActivityVersion?.DSID ?? execution.ActivityVersionNode?.ActivityVersion?.DSID;

    private List<ActivityVersion> VersionsOf(Activity activity) =>
        _store.Rows<ActivityVersion>().Where(v => v.ParentActivity?.DSID == activity.DSID);

    private ActivityVersion LatestVersionOf(Activity activity) =>
        activity == null ? null : VersionsOf(activity).MaxBy(v => v.VersionNbr);

    private static IEnumerable<(string, DSID)> NodeList(ActivityVersion version) =>
        (version?.Nodes ?? []).Select(n => (n.NodeLabel, n.ActivityVersion?.DSID));

    private ActivityVersion WithParentActivity(ActivityVersion version)
    {
        version.ParentActivity = ActivityRow<Activity>(version.ParentActivity?.DSID) ?? version.ParentActivity;
        return version;
    }

    private IEnumerable<Activity> ActivitiesNamedIn(MethodArgs args)
    {
        var named = args as GetActivityVersionsMethodArgs ?? new GetActivityVersionsMethodArgs();
        return _store.Rows<Activity>().Where(a => (named.ApplicationScope == SoftwareType.Unknown || a.ApplicationScope == named.ApplicationScope)
            && (named.ActivityUniqueName == null || a.UniqueName == named.ActivityUniqueName));
    }

#pragma warning disable CS0618
    private static int? ActivityTypeIDOf(Activity activity) =>
        activity == null ? null : activity.ActivityType != ActivityType.Unknown ? (int)activity.ActivityType : (int)activity.ReportingRole;
#pragma warning restore CS0618

    private T ActivityRow<T>(DSID id) where T : Element =>
        _store.Rows<T>().Where(r => ActivityIdMatches(r.DSID, id)).FirstOrDefault();

    /// <summary>
    /// Whether the stored id is the one sent: by Guid when the sent id has one, else by (DBID, Value).
    /// </summary>
    private static bool ActivityIdMatches(DSID stored, DSID sent) =>
        stored != null && sent != null && (sent.Guid != Guid.Empty ? stored.Guid == sent.Guid : sent.IntValue != DSID.Empty.IntValue && stored == sent);

    private DSID IdOrNew(DSID id) => id != null && id.IntValue != DSID.Empty.IntValue ? id : _store.NewDSID(id);

    private static T CopyOfActivityRow<T>(T row)
    {
        var serializer = new DataContractSerializer(typeof(T));
        using var buffer = new MemoryStream();
        serializer.WriteObject(buffer, row);
        buffer.Position = 0;
        return (T)serializer.ReadObject(buffer);
    }
}
