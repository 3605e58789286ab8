/*
 * Covers QueryMethods: a Query is built from a QueryType plus arguments (parameter, operator,
 * value) and run against agents, securables, activity versions and executions, items, results and
 * files. It also covers ad hoc table queries, spear data, and client-side checks that a query's
 * type fits the search method. Each test puts a random suffix into the names it saves and filters
 * on them, so only its own rows can match in the shared data. Helpers save an activity with one
 * version and executions whose start times are hours after a fixed Day.
 */
using System.Data;
using System.Reflection;
using Rendario.DataServices.Types;
using Rendario.DataServices.Types.QueryTypes;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class SearchTests(StandInFixture standIn)
{
    [Fact]
    public void Agents_and_securables_are_found_by_the_query_arguments()
    {
        var security = standIn.Service.SecurityMethods;
        string prefix = Unique("search");
        var role = new DsRole { LoginName = prefix + "-role" };
        var ann = new DsUser { LoginName = prefix + "-ann", LastName = "Ames" };
        // bob is inactive, so the active-user query below leaves him out, and the role is left out
        // by its agent type.
        var bob = new DsUser { LoginName = prefix + "-bob", LastName = "Best", IsActive = false };
        var cy = new DsUser { LoginName = prefix + "-cy", LastName = "Cole" };
        foreach (Agent agent in new Agent[] { role, ann, bob, cy })
        {
            security.SaveAgent(agent);
        }
        // Only ann and bob are members, so the member query excluding the last name Ames returns
        // bob even though he is inactive.
        security.SaveRoleAgents(role, [ann, bob], null);

        var users = new Query(QueryType.SearchAgents, SearchAgentsQueryParameters.LoginName, Operator.Like, prefix + "-%");
        users.AddArgument(SearchAgentsQueryParameters.AgentTypeID, Operator.Equal, (int)AgentType.User);
        users.AddArgument(SearchAgentsQueryParameters.IsActive, Operator.IsTrue);
        // Logins sorts the names, so the assertion does not depend on the server's row order.
        Assert.Equal([ann.LoginName, cy.LoginName], Logins(standIn.Service.QueryMethods.SearchAgents(users)));
        var members = new Query(QueryType.SearchAgents, SearchAgentsQueryParameters.RoleName, Operator.Equal, role.LoginName);
        members.AddArgument(SearchAgentsQueryParameters.LastName, Operator.NotEqual, "Ames");
        Assert.Equal([bob.LoginName], Logins(standIn.Service.QueryMethods.SearchAgents(members)));

        var page = new Securable { IdentifyingName = prefix + "-page", IsActive = true };
        var report = new Securable { IdentifyingName = prefix + "-report", IsActive = true };
        security.SaveSecurable(page);
        security.SaveSecurable(report);
        // Only page is granted to the role, so the role filter drops report from the two listed
        // ids.
        security.SaveSecurableAgents(page, [role], null);
        var granted = new Query(QueryType.SearchSecurables);
        // InList takes the ids as strings in a CompareValuesCollection.
        granted.AddArgument(SearchSecurablesQueryParameters.SecurableID, Operator.InList, new CompareValuesCollection { $"{page.SecurableID}", $"{report.SecurableID}" });
        granted.AddArgument(SearchSecurablesQueryParameters.RoleID, Operator.Equal, role.DSID);
        Securable found = Assert.Single(standIn.Service.QueryMethods.SearchSecurables(granted));
        Assert.Equal(page.SecurableID, found.SecurableID);

        // A parameter of another query type is not evaluated, so the search throws
        // DSNotImplementedException.
        var unevaluated = new Query(QueryType.SearchAgents, SearchSecurablesQueryParameters.SecurableID, Operator.Equal, "1");
        Assert.Throws<DSNotImplementedException>(() => standIn.Service.QueryMethods.SearchAgents(unevaluated));
    }

    [Fact]
    public void Versions_executions_items_results_and_files_are_found_by_activity_and_execution()
    {
        var queries = standIn.Service.QueryMethods;
        string name = Unique("search");
        ActivityVersion recipe = SavedVersion(name + "-recipe", ActivityReportingRole.Recipe);
        ActivityVersion site = SavedVersion(name + "-site", ActivityReportingRole.SiteProcess);
        // run starts at Day; first and second are its children at +1h and +2h.
        ActivityExecution run = Saved(recipe, "run", 0, null);
        ActivityExecution first = Saved(site, "first", 1, run), second = Saved(site, "second", 2, run);

        var sites = new Query(QueryType.SearchActivityVersions, SearchActivityVersionsQueryParameters.ActivityName, Operator.Like, name + "%");
        sites.AddArgument(SearchActivityVersionsQueryParameters.ActivityTypeID, Operator.Equal, (int)ActivityReportingRole.SiteProcess);
        Assert.Equal(site.DSID, Assert.Single(queries.SearchActivityVersions(sites)).DSID);
        var later = new Query(QueryType.SearchActivityExecutions);
        later.AddArgument(SearchActivityExecutionsQueryParameters.ActivityVersionID, Operator.Equal, site.DSID);
        // first starts exactly at +1h, which is not strictly greater, so only second matches.
        later.AddArgument(SearchActivityExecutionsQueryParameters.CreatedDatetime, Operator.GreaterThan, Day.AddHours(1));
        Assert.Equal(second.DSID, Assert.Single(queries.SearchActivityExecutions(later)).DSID);

        var wafer = new Item(ItemType.Unknown);
        wafer.Labels.Add(new Identifier(IdentifierType.CustomUniqueID, name));
        var image = new ImageResult { ActivityExecution = second, File = new DsFile([1, 2, 3], "png") };
        // Saving the result also stores the new wafer item, which then has the DSID used below.
        standIn.Service.ResultMethods.SaveResult(new ItemResult { ActivityExecution = first, Item = wafer });
        standIn.Service.ResultMethods.SaveResult(image);
        var ofRun = new Query(QueryType.SearchItemsByActivityExecution);
        ofRun.AddArgument(SearchItemsByActivityExecutionQueryParameters.ActivityExecID, Operator.InList, new CompareValuesCollection { first.DSID, second.DSID });
        Assert.Equal(wafer.DSID, Assert.Single(queries.SearchItems(ofRun)).DSID);
        // The item found comes with its results, linked to first.
        Assert.Equal(first.DSID, Assert.Single(wafer.Results).ActivityExecution.DSID);
        var files = new Query(QueryType.SearchDsFilesByActivityExecution);
        // Files are found through the parent activity of site, reaching the image saved for
        // second.
        files.AddArgument(SearchDsFilesByActivityExecutionQueryParameters.ActivityID, Operator.Equal, site.ParentActivity.DSID);
        Assert.Equal(image.File.DSID, Assert.Single(queries.SearchDsFiles(files)).DSID);
    }

    [Fact]
    public void Each_parameter_the_query_types_declare_filters_the_rows()
    {
        var queries = standIn.Service.QueryMethods;
        string name = Unique("search");
        // A separate Service whose session is begun under the unique name, so what it saves
        // carries that name, which the UserName filters match.
        var owner = new Service(standIn.Address, ServiceBindingType.Http);
        owner.SessionMethods.BeginSession(name, "Engineer");
        var older = new ActivityVersion { Description = "1", ParentActivity = new Activity { UniqueName = name, ReportingRole = ActivityReportingRole.Recipe } };
        owner.ActivityMethods.SaveActivity(older.ParentActivity);
        owner.ActivityMethods.SaveActivityVersion(older);
        // Taken between the two version saves, so only latest has a creation time after it.
        DateTimeOffset between = DateTimeOffset.Now;
        var latest = new ActivityVersion { Description = "2", ParentActivity = older.ParentActivity };
        owner.ActivityMethods.SaveActivityVersion(latest);
        var kept = new ImageResult { ActivityExecution = new() { ActivityVersion = latest, Status = new(ActivityExecStatus.Completed, Day) }, File = new DsFile([1], "png") };
        kept.ActivityExecution.Labels.AddRange([new Identifier(IdentifierType.CustomUniqueID, name), new Identifier(IdentifierType.TrackingID, name)]);
        owner.ResultMethods.SaveResult(kept);
        // left is saved through the fixture's service, and its activity name also starts with the
        // unique name, so the base Like query matches both executions and each added argument must
        // rule out left.
        var left = new ImageResult { ActivityExecution = new() { ActivityVersion = SavedVersion(name + "-site", ActivityReportingRole.SiteProcess) }, File = new DsFile([2], "png") };
        standIn.Service.ResultMethods.SaveResult(left);
        // kept is the A side of the link and left the B side; InputElementID equal to left finds
        // kept.
        standIn.Service.ElementMethods.SaveElementLink(kept.ActivityExecution, left.ActivityExecution, ElementLinkType.AIsInputToB);

        var executions = new Action<Query>[]
        {
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.CustomUniqueIdentifier, Operator.Equal, name),
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.InputElementID, Operator.Equal, left.ActivityExecution.DSID),
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.JobNumberIdentifier, Operator.Equal, name),
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.ReportingRoleID, Operator.Equal, (int)ActivityReportingRole.Recipe),
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.StatusIsTerminal, Operator.IsTrue),
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.TopN, Operator.Equal, 1),
            q => q.AddArgument(SearchActivityExecutionsQueryParameters.UserName, Operator.Equal, name),
        };
        // Each argument is added to a new base query, so each one alone has to narrow the result
        // to kept.
        Assert.All(executions, add =>
        {
            var query = new Query(QueryType.SearchActivityExecutions, SearchActivityExecutionsQueryParameters.ActivityName, Operator.Like, name + "%");
            add(query);
            Assert.Equal(kept.ActivityExecution.DSID, Assert.Single(queries.SearchActivityExecutions(query)).DSID);
        });
        Assert.All(new Parameter[] { SearchResultsByActivityExecutionQueryParameters.JobNumberIdentifier, SearchResultsByActivityExecutionQueryParameters.UserName }, parameter =>
        {
            var query = new Query(QueryType.SearchResultsByActivityExecution, SearchResultsByActivityExecutionQueryParameters.ActivityName, Operator.Like, name + "%");
            query.AddArgument(parameter, Operator.Equal, name);
            Assert.Equal(kept.ActivityExecution.DSID, Assert.Single(queries.SearchResults(query)).ActivityExecution.DSID);
        });
        // Only kept's file was saved under the session user, so the user name filter finds it
        // alone.
        var files = new Query(QueryType.SearchDsFiles, SearchDsFilesQueryParameters.UserName, Operator.Equal, name);
        Assert.Equal(kept.File.DSID, Assert.Single(queries.SearchDsFiles(files)).DSID);
        var created = new Query(QueryType.SearchActivityVersions, SearchActivityVersionsQueryParameters.ActivityName, Operator.Equal, name);
        created.AddArgument(SearchActivityVersionsQueryParameters.CreatedDatetime, Operator.GreaterThan, between);
        var newest = new Query(QueryType.SearchActivityVersions, SearchActivityVersionsQueryParameters.ActivityName, Operator.Equal, name);
        newest.AddArgument(SearchActivityVersionsQueryParameters.LatestOnly, Operator.IsTrue);
        // Both the creation-time filter and LatestOnly pick latest over older.
        Assert.All(new[] { created, newest }, query => Assert.Equal(latest.DSID, Assert.Single(queries.SearchActivityVersions(query)).DSID));

        var system = new DsUser { LoginName = name + "-system" };
        // IsSystem is not public, so reflection sets it on the user before it is saved.
        typeof(Element).GetProperty("IsSystem", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(system, true);
        var plain = new DsUser { LoginName = name + "-plain" };
        var (core, extra) = (new Securable { IdentifyingName = name + "-core" }, new Securable { IdentifyingName = name + "-extra" });
        foreach (var (securable, agent) in new[] { (core, system), (extra, plain) })
        {
            standIn.Service.SecurityMethods.SaveAgent(agent);
            standIn.Service.SecurityMethods.SaveSecurable(securable);
            standIn.Service.SecurityMethods.SaveSecurableAgents(securable, [agent], null);
        }
        var granted = new Query(QueryType.SearchSecurables);
        granted.AddArgument(SearchSecurablesQueryParameters.SecurableID, Operator.InList, new CompareValuesCollection { $"{core.SecurableID}", $"{extra.SecurableID}" });
        // Of the two granted securables, only core has a system agent, so IsSystem keeps it alone.
        granted.AddArgument(SearchSecurablesQueryParameters.IsSystem, Operator.IsTrue);
        Assert.Equal(core.SecurableID, Assert.Single(queries.SearchSecurables(granted)).SecurableID);
    }

    [Fact]
    public void Ad_hoc_queries_return_a_table_of_what_the_typed_search_finds_extracts_and_cancellation()
    {
        var security = standIn.Service.SecurityMethods;
        string prefix = Unique("adhoc");
        var ann = new DsUser { LoginName = prefix + "-ann", FirstName = "Ann" };
        var bob = new DsUser { LoginName = prefix + "-bob", FirstName = "Bob" };
        security.SaveAgent(ann);
        security.SaveAgent(bob);
        var query = new Query(QueryType.SearchAgents, SearchAgentsQueryParameters.LoginName, Operator.Like, prefix + "%");

        DataTable all = standIn.Service.QueryMethods.ExecuteQuery_Adhoc(query);
        // The ad hoc table has one row per match with a FirstName column, sorted here before
        // comparing.
        Assert.Equal(["Ann", "Bob"], all.Rows.Cast<DataRow>().Select(r => (string)r["FirstName"]).Order());
        // The second argument narrows the table to bob's row.
        DataRow only = Assert.Single(standIn.Service.QueryMethods.ExecuteQuery_Adhoc(query, bob.DSID).Rows.Cast<DataRow>());
        Assert.Equal(bob.LoginName, only["LoginName"]);
        // A stored query id that is not found throws DSDataNotFoundException.
        Assert.Throws<DSDataNotFoundException>(() => standIn.Service.QueryMethods.ExecuteQuery_Adhoc(new Query(new DSID(12345))));

        Assert.Empty(standIn.Service.QueryMethods.GetConfiguredDataExtracts(DataExtractReportingRole.Recipe));
        // Cancelling an unknown command name is expected to return without an exception.
        standIn.Service.QueryMethods.RequestCommandCancellation(Unique("command"));
    }

    [Fact]
    public void Spear_data_are_the_site_executions_in_the_range_with_their_recipe_lot_wafer_and_location()
    {
        string name = Unique("spear");
        standIn.Service.SystemMethods.SaveInstrument(new Instrument { InstrumentID = name, IsActive = true }, null);
        ActivityVersion site = SavedVersion(name + "-site", ActivityReportingRole.SiteProcess);
        var recipe = new ActivityExecution { ActivityVersion = SavedVersion(name + "-recipe", ActivityReportingRole.Recipe), NodeName = "recipe", StartedDtm = Day };
        // Lot and wafer labels sit on the recipe execution, and every site row below reports them
        // from that parent.
        recipe.Labels.AddRange([new Identifier(IdentifierType.LotID, "L1"), new Identifier(IdentifierType.WaferID, "W1")]);
        standIn.Service.ActivityMethods.SaveActivityExecution(recipe);
        var a1 = new ActivityExecution { ActivityVersion = site, NodeName = "A1", StartedDtm = Day.AddHours(1), ParentActivityExecution = recipe };
        a1.Location = new LocationSite(1, 2, null, null, null, null, "A1");
        // A1's property is saved with the execution, while B1's is saved afterwards through
        // SaveElementProperties; the spear data shows both.
        a1.ElementProperties.Add("CD_nm", 41.0);
        standIn.Service.ActivityMethods.SaveActivityExecution(a1);
        var b1 = new ElementPropertyCollection(null, Saved(site, "B1", 2, recipe).DSID);
        b1.Add("CD_nm", 39.75);
        standIn.Service.ElementMethods.SaveElementProperties(b1, false);
        // Starting at +48h, this execution lies outside the one-day range and is left out.
        Saved(site, "late", 48, recipe);
        List<string> sites = [site.ParentActivity.UniqueName];

        List<SpearData> spear = standIn.Service.QueryMethods.GetSpearData(Day, Day.AddDays(1), [1], sites, null);
        Assert.Equal(["A1", "B1"], spear.Select(s => s.ActivityExecNodeName));
        Assert.All(spear, s => Assert.Equal(("recipe", "L1", "W1"), (s.RecipeActivityExecNodeName, s.LotID, s.WaferID)));
        // RowInsDtm of the first row equals A1's start time, Day+1h.
        Assert.Equal((a1.DSID, "A1", Day.AddHours(1)), (spear[0].ActivityExecID, spear[0].LocationName, spear[0].RowInsDtm));
        Assert.Equal(new object[] { 41.0, 39.75 }, spear.Select(s => s.ElementProperties["CD_nm"].Value));
        Assert.Equal(41.0, standIn.Service.ElementMethods.GetElementProperties(a1.DSID)["CD_nm"].Value);
        // With 2 in place of 1 in the third argument, the same range and sites return nothing.
        Assert.Empty(standIn.Service.QueryMethods.GetSpearData(Day, Day.AddDays(1), [2], sites, null));
    }

    [Fact]
    public void Queries_are_checked_before_any_call()
    {
        // The exceptions must come from client-side checks, because no server answers at this
        // address.
        var queries = new Service("localhost:1", ServiceBindingType.Http).QueryMethods;

        Assert.Throws<DSArgumentException>(() => queries.SearchAgents(null));
        // Each search method refuses a query of a different QueryType, and a null query too.
        Assert.Throws<DSArgumentException>(() => queries.SearchSecurables(new Query(QueryType.SearchAgents)));
        Assert.Throws<DSArgumentException>(() => queries.SearchActivityExecutions(new Query(QueryType.SearchActivityVersions)));
        Assert.Throws<DSArgumentException>(() => queries.SearchDsFiles(new Query(QueryType.SearchItemsByActivityExecution)));
    }

    /// <summary>
    /// Carries a +2h offset; DateTimeOffset values compare by instant.
    /// </summary>
    private static readonly DateTimeOffset Day = new(2003, 4, 5, 0, 0, 0, TimeSpan.FromHours(2));

    private ActivityVersion SavedVersion(string name, ActivityReportingRole role)
    {
        var version = new ActivityVersion { ParentActivity = new Activity { UniqueName = name, ReportingRole = role } };
        // The activity is saved before its version.
        standIn.Service.ActivityMethods.SaveActivity(version.ParentActivity);
        standIn.Service.ActivityMethods.SaveActivityVersion(version);
        return version;
    }

    private ActivityExecution Saved(ActivityVersion version, string nodeName, int hours, ActivityExecution parent)
    {
        // Start time is Day plus the given hours, with an optional parent execution.
        var execution = new ActivityExecution { ActivityVersion = version, NodeName = nodeName, StartedDtm = Day.AddHours(hours), ParentActivityExecution = parent };
        standIn.Service.ActivityMethods.SaveActivityExecution(execution);
        return execution;
    }

    /// <summary>
    /// Sorted so that assertions ignore the order of the rows returned.
    /// </summary>
    private static IEnumerable<string> Logins(List<Agent> agents) => agents.Select(a => a.LoginName).Order();

    /// <summary>
    /// Appends the first 8 hex characters of a Guid in "N" format.
    /// </summary>
    private static string Unique(string name) => name + "-" + Guid.NewGuid().ToString("N")[..8];
}
