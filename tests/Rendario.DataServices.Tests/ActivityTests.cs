using Rendario.DataServices.Types;
using Rendario.DataServices.Types.QueryTypes;
using Xunit;

namespace Rendario.DataServices.Tests;

/// <summary>
/// Tests in one xUnit collection share the fixture and do not run in parallel with each other.
/// </summary>
[Collection(StandInCollection.Name)]
public class ActivityTests(StandInFixture standIn)
{
    /// <summary>
    /// Every execution, status and disposition time is an offset from this day; its +1 hour offset
    /// means the tests compare DateTimeOffsets that are not UTC.
    /// </summary>
    private static readonly DateTimeOffset Day = new(2002, 3, 4, 0, 0, 0, TimeSpan.FromHours(1));

    private ActivityMethods Activities => standIn.Service.ActivityMethods;

    private InstrumentDiagnosticMethods Diagnostics => standIn.Service.InstrumentDiagnosticMethods;

    [Fact]
    public void A_manifest_registers_activities_versions_and_nodes_and_again_gives_the_same_ids()
    {
        Guid step = Guid.NewGuid(), stepVersion = Guid.NewGuid(), recipe = Guid.NewGuid();
        // The step Guid in the file name keeps concurrent or repeated runs from writing the same
        // manifest.
        string path = Path.Combine(Path.GetTempPath(), $"manifest-{step}.xml");
        File.WriteAllText(path, $"""
            <Activities ApplicationScope="UnidentifiedDSClient">
              <Activity UniqueName="{step}-step" Description="step" Guid="{step}">
                <ActivityVersion Description="step v" Guid="{stepVersion}"><RetentionPolicy InstrumentRetainDays="30" CdsRetainDays="90"/></ActivityVersion>
              </Activity>
              <Activity UniqueName="{step}-recipe" Description="recipe" Guid="{recipe}" ReportingRole="JobOrRecipe">
                <ActivityVersion Description="recipe v">
                  <ActivityVersionNode Label="first" ActivityVersionGuid="{stepVersion}"/>
                  <ActivityVersionNode Label="second" ActivityVersionGuid="{stepVersion}">
                    <!-- a node under a node -->
                    <ActivityVersionNode Label="inner" ActivityVersionGuid="{stepVersion}"/>
                  </ActivityVersionNode>
                </ActivityVersion>
              </Activity>
            </Activities>
            """);

        // The manifest gives the recipe version three nodes: "first", "second", and "inner" nested
        // under "second", all pointing at the step's version by its Guid.
        List<ActivityVersion> registered = Activities.RegisterActivities(path);
        RegisteredActivityVersions again = Activities.RegisterAndGetActivityVersions(path);

        // The first registered version is the step's, and the Guids written in the manifest come
        // back in the DSIDs of the version and its parent activity.
        Assert.Equal((stepVersion, step), (registered[0].DSID.Guid, registered[0].ParentActivity.DSID.Guid));
        // Top-level node paths number the nodes by position, and each node points at the step
        // version registered just before it.
        Assert.Equal(new[] { ("/1/", registered[0].DSID), ("/2/", registered[0].DSID) }, registered[1].Nodes.Select(n => (n.NodePath, n.ActivityVersion.DSID)));
        // A nested node's path extends its parent's path, so "inner" under "/2/" is "/2/1/".
        Assert.Equal("/2/1/", Assert.Single(registered[1].Nodes[1].Nodes).NodePath);
        // Registering the same manifest again must give the same ids in the same order rather than
        // new rows.
        Assert.Equal(registered.Select(v => v.DSID), new[] { again[0].DSID, again[1].DSID });
        RegisteredActivityVersions read = Activities.GetRegisteredActivityVersions();
        // The registered versions are looked up here by the activity's Guid and, on the next line,
        // by its unique name.
        Assert.Equal(90, read[step].RetentionPolicy.CdsRetainDays);
        // The manifest's ReportingRole "JobOrRecipe" is expected back as
        // ActivityReportingRole.Recipe.
        Assert.Equal(ActivityReportingRole.Recipe, read[$"{step}-recipe"].ParentActivity.ReportingRole);
    }

    [Fact]
    public void Activities_and_versions_are_read_by_id_or_unique_name()
    {
        var activity = new Activity { UniqueName = Unique("activity"), Description = "measure" };
        Activities.SaveActivity(activity);
        var first = new ActivityVersion { ParentActivity = activity, Description = "v1" };
        var second = new ActivityVersion { ParentActivity = activity, Description = "v2", Nodes = [new ActivityVersionNode(first, "only")] };
        Activities.SaveActivityVersion(first);
        Activities.SaveActivityVersion(second);

        Assert.Equal("measure", Activities.GetActivity(activity.DSID).Description);
        // Read by unique name, the expected version is the latest one saved, "v2", and it is
        // numbered 2 because it is the activity's second.
        ActivityVersion latest = Activities.GetActivityVersion(activity.UniqueName, SoftwareType.Unknown);
        Assert.Equal((second.DSID, 2, "only"), (latest.DSID, latest.VersionNbr, latest.Nodes[0].NodeLabel));
        Assert.Equal("v1", Activities.GetActivityVersion(first.DSID).Description);
        // Saving the version fills in the node's path and points the node's RootActivityVersion at
        // the version it belongs to.
        Assert.Equal(("/1/", second), (second.Nodes[0].NodePath, second.Nodes[0].RootActivityVersion));
    }

    [Fact]
    public void Executions_are_read_by_id_version_label_and_parent()
    {
        ActivityVersion version = SavedVersion("executions", ActivityReportingRole.Recipe);
        var parent = Saved(Execution(version, "parent"));
        var child = Saved(Execution(version, "child", 1, parent));
        var session = new MetrologySessionActivityExecution { ActivityVersion = version, ParentActivityExecution = parent, StartedDtm = Day.AddHours(2) };
        // The session is saved under the same parent as "child", so the parent has two children,
        // in save order.
        Activities.SaveMetrologySession(session, new DSID(Guid.NewGuid()), MetrologySessionUpdateVisibilityType.Unknown);
        string lot = Unique("lot");
        Activities.SaveActivityExecutions([Execution(version, "batch 1", labels: [Lot(lot)]), Execution(version, "batch 2", labels: [Lot(Unique("lot"))])]);
        Activities.SaveBeamControl(new BeamControl { BeamCurrent = 1e-9 }, child);

        // The local parent object's child list is expected to be filled by the saves themselves,
        // before any read.
        Assert.Equal(new ActivityExecution[] { child, session }, parent.ChildActivityExecutions);
        Assert.Equal("parent", Activities.GetActivityExecution(parent.DSID, false).NodeName);
        Assert.IsType<MetrologySessionActivityExecution>(Activities.GetActivityExecution_ByActivityVersion(version, false));
        Assert.Equal("batch 1", Activities.GetActivityExecution_ByIdentifier(Lot(lot), false).NodeName);
        Assert.Equal(new[] { child.DSID, session.DSID }, Activities.GetActivityExecutions_ByParentActivityExec(parent).Select(e => e.DSID));
        // Reading the children by parent must not add them to the parent's list a second time.
        Assert.Equal(new ActivityExecution[] { child, session }, parent.ChildActivityExecutions);
        // An id that no row has, given as the third argument, makes the read return null.
        Assert.Null(Activities.GetActivityExecution(parent.DSID, false, new DSID(long.MaxValue)));

        var user = new DsUser { LoginName = Unique("owner") };
        standIn.Service.SecurityMethods.SaveAgent(user);
        var userService = new Service(standIn.Address, ServiceBindingType.Http);
        // The login name is sent upper-cased, so the session must find the user regardless of
        // case.
        userService.SessionMethods.BeginSession(user.LoginName.ToUpperInvariant(), "Engineer");
        userService.ActivityMethods.SaveActivityExecution(Execution(version, "owned", parent: parent));
        // Filtered by the user's DSID, only the execution saved through that user's session is
        // expected, not "child" or the session saved earlier.
        Assert.Equal("owned", Assert.Single(Activities.GetActivityExecutions_ByParentActivityExec(parent, user.DSID)).NodeName);
    }

    [Fact]
    public void Status_and_visibility_are_updated()
    {
        var session = Saved(new MetrologySessionActivityExecution { ActivityVersion = SavedVersion("status", ActivityReportingRole.MetrologySession), Status = new(ActivityExecStatus.Started, Day) });
        var done = new ActivityExecutionStatus(ActivityExecStatus.Completed, Day.AddHours(1));

        Activities.UpdateActivityExecutionStatus(session, done);
        Activities.UpdateActivityExecutionsVisibility([new VisibleElement { VisibleElementID = session.DSID, IsVisible = true }]);

        // Read with true, the execution comes back with its status history.
        var read = (MetrologySessionActivityExecution)Activities.GetActivityExecution(session.DSID, true);
        // The passed-in session's Status is expected to be updated locally as well as on the
        // server.
        Assert.Equal((done, done, true), (session.Status, read.Status, read.IsVisible));
        // The Started status it replaced is the single entry in the history.
        Assert.Equal(ActivityExecStatus.Started, Assert.Single(read.StatusHistory).ActivityExecStatus);
        // Read with false, the history is left empty.
        Assert.Empty(Activities.GetActivityExecution(session.DSID, false).StatusHistory);
    }

    [Fact]
    public void Dispositions_are_read_newest_first_within_dates_and_count()
    {
        DSID version = SavedVersion("dispositions", ActivityReportingRole.Recipe).DSID;
        foreach (int days in new[] { 1, 2, 3 })
        {
            Activities.SaveActivityDisposition(new() { ActivityVersionID = version, DispositionDtm = Day.AddDays(days), DispositionType = ActivityDispositionType.Caution });
        }

        // The range runs from day 1 to day 2 and includes both ends, so it catches the
        // dispositions on days 1 and 2, newest first.
        var inRange = Activities.GetActivityDisposition(version, new() { StartDtm = Day.AddDays(1), EndDtm = Day.AddDays(2) });
        Assert.Equal(new[] { Day.AddDays(2), Day.AddDays(1) }, inRange.Select(d => d.DispositionDtm));
        // TopN 1 keeps just the newest disposition, the one on day 3.
        Assert.Equal(Day.AddDays(3), Assert.Single(Activities.GetActivityDisposition(version, new() { TopN = 1 })).DispositionDtm);
    }

    [Fact]
    public void The_latest_recipe_is_found_by_its_own_or_its_items_labels()
    {
        ActivityVersion recipe = SavedVersion("recipe", ActivityReportingRole.Recipe);
        string wafer = Unique("wafer");
        Identifier[] labels = [new(IdentifierType.WaferID, wafer), Lot("lot 1")];
        // "older" carries the labels itself; "newer" starts an hour later and carries them only on
        // its Item.
        Saved(Execution(recipe, "older", labels: labels));
        var newer = Execution(recipe, "newer", 1);
        newer.Item = new Item { Labels = [.. labels] };
        Saved(newer);
        // This execution has the same labels and is the newest of the three, but its activity's
        // role is SiteProcess, so it is expected not to count as a recipe.
        Saved(Execution(SavedVersion("site", ActivityReportingRole.SiteProcess), "site", 2, labels: labels));

        // Both the wafer and the lot must match; with the lot changed to "lot 2", nothing is
        // found.
        Assert.Equal(newer.DSID, Activities.GetLatestRecipeDSID_ByItemLabels(wafer, "lot 1", null));
        Assert.Null(Activities.GetLatestRecipeDSID_ByItemLabels(wafer, "lot 2", null));
    }

    [Fact]
    public void Deletes_take_children_only_when_asked()
    {
        ActivityVersion version = SavedVersion("deletes", ActivityReportingRole.Recipe);
        var parent = Saved(Execution(version, "parent"));
        var child = Saved(Execution(version, "child", 0, parent));
        var other = new ActivityVersion { ParentActivity = version.ParentActivity, Description = "other" };
        Activities.SaveActivityVersion(other);

        // With the flags true and false, the delete is refused while the parent still has a child.
        Assert.Throws<DSDependentRecordsExistException>(() => Activities.DeleteActivityExecution(parent, true, false));
        // With the flags false and true, the parent and its child are deleted together, 2 rows.
        Assert.Equal(2, Activities.DeleteActivityExecution(parent, false, true));
        Assert.Null(Activities.GetActivityExecution(child.DSID, true));
        Assert.Equal(1, Activities.DeleteActivityVersion(other, true, false));
        Saved(Execution(version, "left"));
        // Once "other" and the parent's tree are gone, the activity, its remaining version and
        // "left" are what is left under it, so 3 rows are expected.
        Assert.Equal(3, Activities.DeleteActivity(version.ParentActivity, true, true));
        Assert.Null(Activities.GetActivity(version.ParentActivity.DSID));
    }

    [Fact]
    public void Use_cases_are_saved_once_and_module_settings_replaced()
    {
        string name = Unique("use-case");
        ActivityVersion useCase = Diagnostics.SaveDiagnosticUseCase(SoftwareType.Unknown, name);
        // Saving a use case under a name that is already saved must return the existing version,
        // not a new one.
        Assert.Equal(useCase.DSID, Diagnostics.SaveDiagnosticUseCase(SoftwareType.Unknown, name).DSID);
        var module = new DiagnosticModule { Description = "vacuum", DiagnosticSettings = [Setting(useCase, 1), Setting(useCase, 2)] };
        Diagnostics.SaveDiagnosticModule(SoftwareType.Unknown, Unique("module"), module, new DSID(7));
        // Saving the module is expected to write its id and the instrument id 7 into every one of
        // its settings.
        Assert.All(module.DiagnosticSettings, s => Assert.Equal((module.DSID, new DSID(7)), (s.ModuleActivityVersionID, s.EventPropertyTypeIdentifier.InstrumentID)));

        Diagnostics.SaveDiagnosticSettings(module.DiagnosticSettings);
        // The second save sends only the setting with CriticalMax 2, and the read below expects
        // that setting alone, so a save replaces the module's earlier settings.
        Diagnostics.SaveDiagnosticSettings([module.DiagnosticSettings[1]]);

        DiagnosticModule read = Assert.Single(Diagnostics.GetDiagnosticModulesForUseCase(useCase));
        Assert.Equal(("vacuum", 2.0), (read.Description, Assert.Single(read.DiagnosticSettings).CriticalMax));
    }

    [Fact]
    public void Active_use_cases_are_found_with_their_latest_execution_under_a_recipe()
    {
        ActivityVersion active = Diagnostics.SaveDiagnosticUseCase(SoftwareType.Unknown, Unique("active"));
        string retiredName = Unique("retired");
        ActivityVersion retired = Diagnostics.SaveDiagnosticUseCase(SoftwareType.Unknown, retiredName);
        // Saving an Activity under the use case's unique name with IsActive false deactivates that
        // existing use case rather than adding a new activity.
        Activities.SaveActivity(new Activity { UniqueName = retiredName, ReportingRole = ActivityReportingRole.DiagnosticUseCase, IsActive = false });
        var recipe = Saved(Execution(SavedVersion("recipe", ActivityReportingRole.Recipe), "recipe"));
        var run = Saved(Execution(active, "run", 0, recipe));
        Saved(Execution(active, "elsewhere", 1));
        // Of the use case's three executions, "run" (hour 0) and "later" (hour 2) are under the
        // recipe, and "elsewhere" (hour 1) is not.
        Saved(Execution(active, "later", 2, recipe));

        // With the time Day plus one hour and the recipe's id, "later" starts too late and
        // "elsewhere" is not under the recipe, so "run" is the expected latest execution.
        List<ActivityVersion> found = Diagnostics.GetDiagnosticUseCases(SoftwareType.Unknown, null, null, Day.AddHours(1), recipe.DSID);
        Assert.Equal(run.DSID, Assert.Single(found, v => v.DSID == active.DSID).LatestActivityExecID);
        Assert.DoesNotContain(found, v => v.DSID == retired.DSID);
        // With true as the third argument, the inactive use case is listed too.
        Assert.Contains(Diagnostics.GetDiagnosticUseCases(SoftwareType.Unknown, null, true), v => v.DSID == retired.DSID);
        var unevaluated = new Query(QueryType.SearchActivityVersions);
        unevaluated.AddArgument(SearchActivityVersionsQueryParameters.EndDtm, Operator.LessThan, Day);
        // A search with an EndDtm argument is expected to be refused with
        // DSNotImplementedException rather than answered.
        Assert.Throws<DSNotImplementedException>(() => standIn.Service.QueryMethods.SearchActivityVersions(unevaluated));
    }

    [Fact]
    public void A_result_is_saved_with_its_execution_and_file_or_item()
    {
        var execution = Execution(SavedVersion("result", ActivityReportingRole.Recipe), "result");
        // The execution is never saved on its own; saving each result must save it together with
        // the result's file or item.
        var image = new ImageResult { ActivityExecution = execution, File = new DsFile([1, 2, 3], "png") };
        var item = new ItemResult { ActivityExecution = execution, Item = new Item(ItemType.UnspecifiedInstrument) };

        standIn.Service.ResultMethods.SaveResult(image);
        standIn.Service.ResultMethods.SaveResult(item);

        Assert.Equal("result", Activities.GetActivityExecution(execution.DSID, false).NodeName);
        // Both the new file and the new item must come back with ids filled in.
        Assert.False(DSID.IsNullOrEmpty(image.File.DSID) || DSID.IsNullOrEmpty(item.Item.DSID));
    }

    [Fact]
    public void Client_checks_refuse_before_any_call()
    {
        // Nothing is expected to listen on port 1, so any call that went out would fail some other
        // way; every call below must throw DSArgumentException, which shows the client refuses it
        // first.
        var offline = new Service("localhost:1", ServiceBindingType.Http);
        var activities = offline.ActivityMethods;
        var diagnostics = offline.InstrumentDiagnosticMethods;
        var invalid = new DiagnosticModule { DiagnosticSettings = [new DiagnosticSetting { EventPropertyTypeIdentifier = new() }] };

        Assert.All(new Action[]
        {
            () => activities.GetActivityExecution(DSID.Empty, false),
            () => activities.GetActivityExecution_ByActivityVersion(new ActivityVersion { DSID = null }, false),
            () => activities.SaveBeamControl(new BeamControl(), (ActivityExecution)null),
            () => activities.UpdateActivityExecutionStatus(new ActivityExecution(), new ActivityExecutionStatus(ActivityExecStatus.Started, Day)),
            () => activities.UpdateActivityExecutionStatus(new ActivityExecution { DSID = new DSID(1) }, ActivityExecutionStatus.Empty),
            () => activities.UpdateActivityExecutionsVisibility([]),
            () => diagnostics.SaveDiagnosticSettings([]),
            () => diagnostics.SaveDiagnosticModule(SoftwareType.Unknown, "m", invalid),
            () => offline.ResultMethods.SaveResult(new ItemResult()),
        }, call => Assert.Throws<DSArgumentException>(call));
    }

    /// <summary>
    /// The Guid suffix keeps names distinct across tests and runs on the same fixture.
    /// </summary>
    private static string Unique(string prefix) => $"{prefix}-{Guid.NewGuid()}";

    private ActivityVersion SavedVersion(string prefix, ActivityReportingRole role)
    {
        var version = new ActivityVersion { ParentActivity = new Activity { UniqueName = Unique(prefix), ReportingRole = role } };
        Activities.SaveActivity(version.ParentActivity);
        Activities.SaveActivityVersion(version);
        return version;
    }

    /// <summary>
    /// The labels are copied into a new list; null gives an empty one.
    /// </summary>
    private static ActivityExecution Execution(ActivityVersion version, string nodeName, int hours = 0, ActivityExecution parent = null, Identifier[] labels = null) =>
        new() { ActivityVersion = version, NodeName = nodeName, StartedDtm = Day.AddHours(hours), ParentActivityExecution = parent, Labels = [.. labels ?? []] };

    private T Saved<T>(T execution) where T : ActivityExecution
    {
        Activities.SaveActivityExecution(execution);
        return execution;
    }

    private static Identifier Lot(string lot) => new(IdentifierType.LotID, lot);

    /// <summary>
    /// The identifier's instrument id is 100 plus CriticalMax, so settings 1 and 2 get ids 101 and
    /// 102 and stay distinct.
    /// </summary>
    private static DiagnosticSetting Setting(ActivityVersion useCase, double criticalMax) => new()
    {
        UseCaseActivityVersionID = useCase.DSID,
        EventPropertyTypeIdentifier = new InstrumentEventPropertyTypeIdentifier(new DSID(100 + (long)criticalMax)),
        CriticalMax = criticalMax,
    };
}
