// Stand-in for the Data Services server: the typed searches over activity versions, executions, files,
// items and results (with the evaluator of Handlers.Search.cs; active diagnostic use cases are found here),
// the thumbnails table and SPEAR data.
//
// Executions are the stored ones, with their stored version and activity. Fields of an execution:
// ActivityExecID, ActivityExecDtm (StartedDtm), StatusUpdatedDatetime (StatusDtm), ActivityExecutionStatus,
// ActivityVersionID, ActivityID, ActivityName (the activity's UniqueName), ApplicationScopeID,
// ActivityTypeID (the activity's ActivityType, or its ReportingRole when that is Unknown), NodeName,
// DBID, FilterAgentID (the agent the execution was saved under), RootActivityExecID (itself or an
// execution above it); a search of executions adds CreatedDatetime (StartedDtm), ParentID,
// CustomUniqueIdentifier and JobNumberIdentifier (its CustomUniqueID and TrackingID labels: IdentifierType
// has no job number), InputElementID (the A elements of its AIsInputToB links), ReportingRoleID (the
// activity's ReportingRole), StatusIsTerminal (Aborted, Stopped, Cancelled, the three Completed,
// SampleLost, Skipped; a recoverable or waiting execution may still run) and UserName (the AgentUserName
// of the session the row was first saved under, as GetSourceInformation gives it); TopN (Equal) keeps
// the first that many found, in store order. The five execution query types search alike;
// IncludeLocationCollection false leaves Locations out.
// Versions: ActivityGuid, ActivityID, ActivityName, ActivityTypeID, ActivityVersionGuid, ActivityVersionID,
// ApplicationScopeID, DBID, IsActive (the activity's; unset is active), VisibilityProfileTypeID. EndDtm
// and RecipeActivityExecID (Equal) filter nothing: each version found comes back with
// LatestActivityExecID, its latest execution (greatest StartedDtm, then id) started no later than EndDtm
// and under the recipe execution (itself or below it), of the agent FilterByAgentID names if any.
// CreatedDatetime is when a version was first saved under a session; LatestOnly holds for the highest
// VersionNbr of its activity (IsFalse keeps the older ones).
// Files (not soft-deleted): BaseFileName (the file name of Filepath), CreatedDatetime, FileTypeID,
// ParentID (ParentDSID), UserName (of the file's first save, as for executions), and the fields of the
// execution the file was saved with; the ByActivityExecution types find only files saved with a stored
// execution, the IncludeThumbnails types add the thumbnail.
// Items are those saved with an execution or set as an execution's Item, found by that execution's
// fields. Results are an ItemResult for each such item and an ImageResult for each file saved with an
// execution, found by the execution's fields, its JobNumberIdentifier and UserName, and Item_CustomUniqueID
// (the item's CustomUniqueID label).
// FilterByAgentID keeps the executions saved under that agent and what is found by them; a search of
// plain files with it is a DSNotImplementedException.
// ExecuteQueryForThumbnails gives the table "<QueryType>" of the files found, their fields as columns,
// and ThumbnailID.
// GetSpearData: site executions (ActivityTypeID SiteProcess) started (RowInsDtm) within the range, of the
// DBIDs and activity UniqueNames asked for (none: all). A source tool is an instrument, in the database
// of its DSID's DBID; IncludeEnabledSourceToolsOnly keeps the DBIDs of active instruments. The recipe is
// the nearest Recipe execution at or above the site; LotID and WaferID are the labels of the nearest of
// these executions or their items that has one; the location is the site's first one (its name, X, Y
// and offsets); ElementProperties are the site's.

using System.Data;
using System.Globalization;
using Rendario.DataServices.Types;
using Rendario.DataServices.Types.QueryTypes;
using static DataServicesServer.FileRecords;

namespace DataServicesServer;

public sealed partial class Handlers
{
    private const string StandInDatabase = "Data Services stand-in";

    private static readonly ActivityExecStatus[] TerminalStatuses =
    [
        ActivityExecStatus.Aborted, ActivityExecStatus.Stopped, ActivityExecStatus.Cancelled, ActivityExecStatus.CompletedWithWarnings,
        ActivityExecStatus.CompletedWithErrors, ActivityExecStatus.Completed, ActivityExecStatus.SampleLost, ActivityExecStatus.Skipped,
    ];

    private sealed record Hit<T>(T Value, ActivityExecution Execution);

    public List<ActivityExecution> SearchActivityExecutions(Query query, MethodArgs args)
    {
        bool locations = (args as SearchActivityExecutionsMethodArgs)?.IncludeLocationCollection ?? true;
        int topN = Variable(query, "TopN") is string top ? Parse(top, "TopN", v => int.Parse(v, CultureInfo.InvariantCulture)) : int.MaxValue;
        return Found(query, ExecutionSearchFields, _store.Rows<ActivityExecution>().All(), QueryType.SearchActivityExecutions, QueryType.SearchActivityExecutionsForMetrology,
                QueryType.SearchActivityExecutionsIncludeChildren, QueryType.SearchActivityExecutionSubtree, QueryType.SearchActivityExecutionsWithItem)
            .Select(e => ExecutionAsRead(e, false, args))
            .Where(e => e != null)
            .Take(topN)
            .Select(e => { e.Locations = locations ? e.Locations : new LocationCollection(); return e; })
            .ToList();
    }

    public List<ActivityVersion> SearchActivityVersions(Query query, MethodArgs args)
    {
        DateTimeOffset endDtm = Variable(query, "EndDtm") is string end ? Parse(end, "EndDtm", v => DateTimeOffset.Parse(v, CultureInfo.InvariantCulture)) : DateTimeOffset.MaxValue;
        DSID recipe = Variable(query, "RecipeActivityExecID") is string id ? Parse(id, "RecipeActivityExecID", DSID.Parse) : null;
        List<ActivityVersion> versions = _store.Rows<ActivityVersion>().All().Select(WithParentActivity).ToList();
        return Found(query, VersionFields, versions, QueryType.SearchActivityVersions).Select(v =>
        {
            ActivityVersion found = CopyOfActivityRow(v);
            found.LatestActivityExecID = _store.Rows<ActivityExecution>()
                .Where(e => Same(VersionOf(e)?.DSID, v.DSID) && e.StartedDtm <= endDtm && ExecutionAsRead(e, true, args) != null && (recipe == null || Lineage(e).Any(a => ActivityIdMatches(a.DSID, recipe))))
                .MaxBy(e => (e.StartedDtm, e.DSID.IntValue))?.DSID;
            return found;
        }).ToList();
    }

    public List<DsFile> SearchDsFiles(Query query, MethodArgs args)
    {
        if (args?.FilterByAgentID != null && query?.Type is QueryType.SearchDsFiles or QueryType.SearchDsFilesIncludeThumbnails)
        {
            throw new DSNotImplementedException("The stand-in does not filter files that are not searched by execution by agent.");
        }
        bool byExecution = query?.Type is QueryType.SearchDsFilesByActivityExecution or QueryType.SearchDsFilesByActivityExecutionIncludeThumbnails;
        bool thumbnails = query?.Type is QueryType.SearchDsFilesIncludeThumbnails or QueryType.SearchDsFilesByActivityExecutionIncludeThumbnails;
        IEnumerable<Hit<DsFile>> files = _store.Rows<DsFile>().Where(f => FileLinksOf(f.DSID)?.SoftDeleted != true).Select(FileHit)
            .Where(f => !byExecution || f.Execution != null && ExecutionAsRead(f.Execution, true, args) != null);
        return Found(query, FileFields, files, QueryType.SearchDsFiles, QueryType.SearchDsFilesByActivityExecution,
                QueryType.SearchDsFilesIncludeThumbnails, QueryType.SearchDsFilesByActivityExecutionIncludeThumbnails)
            .Select(f => FileReply(f.Value, thumbnails, true))
            .ToList();
    }

    public List<Item> SearchItems(Query query, MethodArgs args) => ItemHits(query, args).Select(r => r.Value).DistinctBy(i => i.DSID).ToList();

    public List<ResultBase> SearchResults(Query query, MethodArgs args) => ResultHits(query, args).Select(r => r.Value).ToList();

    public DataTable ExecuteQueryForThumbnails(Query query, MethodArgs args) =>
        Table(query, Merged(FileFields, new() { ["ThumbnailID"] = f => ThumbnailOf(f.Value.DSID)?.DSID }), SearchDsFiles(query, args).Select(FileHit));

    public List<SpearData> GetSpearData(DateTimeOffset startDtm, DateTimeOffset endDtm, List<int> dbidList, List<string> activityUniqueNameList, MethodArgs args)
    {
        bool enabledOnly = (args as GetSpearDataMethodArgs)?.IncludeEnabledSourceToolsOnly ?? true;
        HashSet<int> enabled = _store.Rows<Instrument>().Where(i => i.IsActive).Select(i => i.DSID.DBID).ToHashSet();
        return _store.Rows<ActivityExecution>()
            .Where(e => ActivityTypeIDOf(ActivityOf(e)) == (int)ActivityReportingRole.SiteProcess && e.StartedDtm >= startDtm && e.StartedDtm <= endDtm
                && (dbidList is not { Count: > 0 } || dbidList.Contains(e.DSID.DBID)) && (!enabledOnly || enabled.Contains(e.DSID.DBID))
                && (activityUniqueNameList is not { Count: > 0 } || activityUniqueNameList.Contains(ActivityOf(e).UniqueName)))
            .OrderBy(e => e.StartedDtm)
            .Select(Spear)
            .ToList();
    }

    private SpearData Spear(ActivityExecution site)
    {
        List<ActivityExecution> lineage = Lineage(site).ToList();
        string Label(IdentifierType type) => lineage.SelectMany(e => new[] { e.Labels, (FindItem(e.Item?.DSID) ?? e.Item)?.Labels })
            .Select(labels => labels?[type]?.Value).FirstOrDefault(v => v != null);
        var spear = new SpearData
        {
            ActivityExecID = site.DSID,
            ActivityExecNodeName = site.NodeName,
            DbFriendlyName = StandInDatabase,
            RowInsDtm = site.StartedDtm,
            RecipeActivityExecNodeName = lineage.FirstOrDefault(e => ActivityTypeIDOf(ActivityOf(e)) == (int)ActivityReportingRole.Recipe)?.NodeName,
            LotID = Label(IdentifierType.LotID),
            WaferID = Label(IdentifierType.WaferID),
            ElementProperties = GetElementProperties(site.DSID, null),
        };
        if (site.Locations?.Values.FirstOrDefault()?.LocProps is LocatorProperties location)
        {
            spear.LocationName = (string)Member(location, "EnumerationName");
            foreach (string name in new[] { "X", "Y", "OffsetX", "OffsetY" }.Where(n => (bool)Member(location, n + "IsSet")))
            {
                SetMember(spear, name, Member(location, name));
            }
        }
        return spear;
    }

    private List<Hit<Item>> ItemHits(Query query, MethodArgs args)
    {
        IEnumerable<Hit<Item>> items = _store.Rows<StoredItemExecution>().All()
            .Select(l => new Hit<Item>(FindItem(l.ItemID), ActivityRow<ActivityExecution>(l.ActivityExecutionID)))
            .Concat(_store.Rows<ActivityExecution>().All().Select(e => new Hit<Item>(FindItem(e.Item?.DSID), e)))
            .Where(r => r.Value != null && r.Execution != null && ExecutionAsRead(r.Execution, true, args) != null)
            .DistinctBy(r => (r.Value.DSID, r.Execution.DSID));
        return Found(query, Through(ExecutionFields, (Hit<Item> r) => r.Execution), items, QueryType.SearchItemsByActivityExecution);
    }

    private List<Hit<ResultBase>> ResultHits(Query query, MethodArgs args)
    {
        IEnumerable<Hit<ResultBase>> items = ItemHits(new Query(QueryType.SearchItemsByActivityExecution), args)
            .Select(r => new Hit<ResultBase>(new ItemResult { ActivityExecution = ExecutionAsRead(r.Execution, false, null), Item = r.Value }, r.Execution));
        IEnumerable<Hit<ResultBase>> images = _store.Rows<FileLinks>().Where(l => !l.SoftDeleted)
            .Select(l => (File: FindFile(l.FileID), Execution: ActivityRow<ActivityExecution>(l.ExecutionID)))
            .Where(l => l.File != null && l.Execution != null && ExecutionAsRead(l.Execution, true, args) != null)
            .Select(l => new Hit<ResultBase>(new ImageResult { ActivityExecution = ExecutionAsRead(l.Execution, false, null), File = FileReply(l.File, false, true) }, l.Execution));
        return Found(query, Merged(Through(ExecutionFields, (Hit<ResultBase> r) => r.Execution), new()
        {
            ["Item_CustomUniqueID"] = r => (r.Value as ItemResult)?.Item.Labels?[IdentifierType.CustomUniqueID]?.Value,
            ["JobNumberIdentifier"] = r => ExecutionSearchFields["JobNumberIdentifier"](r.Execution),
            ["UserName"] = r => ExecutionSearchFields["UserName"](r.Execution),
        }), items.Concat(images), QueryType.SearchResultsByActivityExecution);
    }

    private Fields<Hit<Item>> ItemTableFields =>
        Merged(new() { ["ItemID"] = r => r.Value.DSID }, Through(ExecutionFields, (Hit<Item> r) => r.Execution));

    private Fields<Hit<ResultBase>> ResultTableFields => Merged(new()
    {
        ["ItemID"] = r => (r.Value as ItemResult)?.Item.DSID,
        ["FileID"] = r => (r.Value as ImageResult)?.File.DSID,
    }, Through(ExecutionFields, (Hit<ResultBase> r) => r.Execution));

    private Hit<DsFile> FileHit(DsFile file) => new(file, ActivityRow<ActivityExecution>(FileLinksOf(file.DSID)?.ExecutionID));

    private Fields<ActivityExecution> ExecutionSearchFields => Merged(ExecutionFields, new()
    {
        ["CreatedDatetime"] = e => e.StartedDtm,
        ["ParentID"] = e => e.ParentActivityExecution?.DSID,
        ["CustomUniqueIdentifier"] = e => e.Labels?[IdentifierType.CustomUniqueID]?.Value,
        ["InputElementID"] = e => GetElementLinks(null, e.DSID, ElementLinkType.AIsInputToB, null).Select(l => l.AElementID),
        ["JobNumberIdentifier"] = e => e.Labels?[IdentifierType.TrackingID]?.Value,
        ["ReportingRoleID"] = e => ActivityOf(e)?.ReportingRole,
        ["StatusIsTerminal"] = e => TerminalStatuses.Contains(e.Status.ActivityExecStatus),
        ["UserName"] = e => UserNameOf(e.DSID),
    });

    private Fields<ActivityExecution> ExecutionFields => new()
    {
        ["ActivityExecID"] = e => e.DSID,
        ["ActivityExecDtm"] = e => e.StartedDtm,
        ["StatusUpdatedDatetime"] = e => e.StatusDtm,
        ["ActivityExecutionStatus"] = e => e.Status.ActivityExecStatus,
        ["ActivityVersionID"] = e => VersionOf(e)?.DSID,
        ["ActivityID"] = e => ActivityOf(e)?.DSID,
        ["ActivityName"] = e => ActivityOf(e)?.UniqueName,
        ["ApplicationScopeID"] = e => ActivityOf(e)?.ApplicationScope,
        ["ActivityTypeID"] = e => ActivityTypeIDOf(ActivityOf(e)),
        ["NodeName"] = e => e.NodeName,
        ["DBID"] = e => e.DSID.DBID,
        ["FilterAgentID"] = e => _store.Rows<ActivityExecutionAgent>().Where(a => a.ActivityExecutionID == e.DSID).Select(a => new DSID(a.AgentID)),
        ["RootActivityExecID"] = e => Lineage(e).Select(a => a.DSID),
    };

    private Fields<ActivityVersion> VersionFields => new()
    {
        ["ActivityGuid"] = v => v.ParentActivity?.DSID.Guid,
        ["ActivityID"] = v => v.ParentActivity?.DSID,
        ["ActivityName"] = v => v.ParentActivity?.UniqueName,
        ["ActivityTypeID"] = v => ActivityTypeIDOf(v.ParentActivity),
        ["ActivityVersionGuid"] = v => v.DSID.Guid,
        ["ActivityVersionID"] = v => v.DSID,
        ["ApplicationScopeID"] = v => v.ParentActivity?.ApplicationScope,
        ["DBID"] = v => v.DSID.DBID,
        ["IsActive"] = v => v.ParentActivity?.IsActive ?? true,
        ["VisibilityProfileTypeID"] = v => v.ParentActivity?.VisibilityProfileType,
        ["CreatedDatetime"] = v => SourceOf(v.DSID)?.CreatedDtm,
        ["LatestOnly"] = v => Same(LatestVersionOf(v.ParentActivity)?.DSID, v.DSID),
    };

    private Fields<Hit<DsFile>> FileFields => Merged(new()
    {
        ["FileID"] = f => f.Value.DSID,
        ["BaseFileName"] = f => Path.GetFileName(f.Value.Filepath),
        ["CreatedDatetime"] = f => f.Value.CreatedDatetime,
        ["FileTypeID"] = f => f.Value.FileType,
        ["ParentID"] = f => f.Value.ParentDSID,
        ["UserName"] = f => UserNameOf(f.Value.DSID),
    }, Through(ExecutionFields, (Hit<DsFile> f) => f.Execution));

    private ActivityVersion VersionOf(ActivityExecution execution) => ActivityRow<ActivityVersion>(ExecutionVersionID(execution));

    private StoredElementSource SourceOf(DSID elementID) => _store.Rows<StoredElementSource>().Where(s => s.ElementID == elementID).FirstOrDefault();

    private string UserNameOf(DSID elementID) => SourceOf(elementID) is StoredElementSource source
        ? _store.Rows<StoredSession>().Where(s => s.Id == source.SessionID).FirstOrDefault()?.Session.AgentUserName : null;

    private IEnumerable<ActivityExecution> Lineage(ActivityExecution execution)
    {
        for (ActivityExecution e = execution; e != null; e = ActivityRow<ActivityExecution>(e.ParentActivityExecution?.DSID))
        {
            yield return e;
        }
    }

    private static Fields<T> Through<T, TPart>(Fields<TPart> fields, Func<T, TPart> part)
    {
        var through = new Fields<T>();
        foreach (var (name, field) in fields)
        {
            through[name] = row => part(row) is TPart value ? field(value) : null;
        }
        return through;
    }

    private static Fields<T> Merged<T>(Fields<T> fields, Fields<T> more)
    {
        foreach (var (name, field) in more)
        {
            fields[name] = field;
        }
        return fields;
    }

    /// <summary>
    /// Takes the Equal argument of a parameter that sets a variable of the search out of the query.
    /// </summary>
    private static string Variable(Query query, string name)
    {
        List<Argument> arguments = query?.Arguments.Where(a => a?.Parameter?.Name == name).ToList() ?? [];
        if (arguments.Any(a => a.QueryOperator != Operator.Equal || a.CompareValue?.Count != 1) || arguments.Count > 1)
        {
            throw new DSNotImplementedException($"The stand-in takes {name} once, with Equal and one value.");
        }
        query?.Arguments.RemoveAll(arguments.Contains);
        return arguments.FirstOrDefault()?.CompareValue[0];
    }
}
