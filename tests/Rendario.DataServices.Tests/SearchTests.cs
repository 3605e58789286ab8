using System.Data;
using Rendario.DataServices.Types;
using Rendario.DataServices.Types.QueryTypes;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class SearchTests(StandInFixture standIn)
{
    [Fact]
    public void M1_agents_and_securables_are_found_by_the_query_arguments()
    {
        var security = standIn.Service.SecurityMethods;
        string prefix = Unique("m1");
        var role = new DsRole { LoginName = prefix + "-role" };
        var ann = new DsUser { LoginName = prefix + "-ann", LastName = "Ames" };
        var bob = new DsUser { LoginName = prefix + "-bob", LastName = "Best", IsActive = false };
        var cy = new DsUser { LoginName = prefix + "-cy", LastName = "Cole" };
        foreach (Agent agent in new Agent[] { role, ann, bob, cy })
        {
            security.SaveAgent(agent);
        }
        security.SaveRoleAgents(role, [ann, bob], null);

        var users = new Query(QueryType.SearchAgents, SearchAgentsQueryParameters.LoginName, Operator.Like, prefix + "-%");
        users.AddArgument(SearchAgentsQueryParameters.AgentTypeID, Operator.Equal, (int)AgentType.User);
        users.AddArgument(SearchAgentsQueryParameters.IsActive, Operator.IsTrue);
        Assert.Equal([ann.LoginName, cy.LoginName], Logins(standIn.Service.QueryMethods.SearchAgents(users)));
        var members = new Query(QueryType.SearchAgents, SearchAgentsQueryParameters.RoleName, Operator.Equal, role.LoginName);
        members.AddArgument(SearchAgentsQueryParameters.LastName, Operator.NotEqual, "Ames");
        Assert.Equal([bob.LoginName], Logins(standIn.Service.QueryMethods.SearchAgents(members)));

        var page = new Securable { IdentifyingName = prefix + "-page", IsActive = true };
        var report = new Securable { IdentifyingName = prefix + "-report", IsActive = true };
        security.SaveSecurable(page);
        security.SaveSecurable(report);
        security.SaveSecurableAgents(page, [role], null);
        var granted = new Query(QueryType.SearchSecurables);
        granted.AddArgument(SearchSecurablesQueryParameters.SecurableID, Operator.InList, new CompareValuesCollection { $"{page.SecurableID}", $"{report.SecurableID}" });
        granted.AddArgument(SearchSecurablesQueryParameters.RoleID, Operator.Equal, role.DSID);
        Securable found = Assert.Single(standIn.Service.QueryMethods.SearchSecurables(granted));
        Assert.Equal(page.SecurableID, found.SecurableID);

        var unevaluated = new Query(QueryType.SearchAgents, SearchSecurablesQueryParameters.SecurableID, Operator.Equal, "1");
        Assert.Throws<DSNotImplementedException>(() => standIn.Service.QueryMethods.SearchAgents(unevaluated));
    }

    [Fact]
    public void M3_ad_hoc_queries_return_a_table_of_what_the_typed_search_finds_extracts_and_cancellation()
    {
        var security = standIn.Service.SecurityMethods;
        string prefix = Unique("m3");
        var ann = new DsUser { LoginName = prefix + "-ann", FirstName = "Ann" };
        var bob = new DsUser { LoginName = prefix + "-bob", FirstName = "Bob" };
        security.SaveAgent(ann);
        security.SaveAgent(bob);
        var query = new Query(QueryType.SearchAgents, SearchAgentsQueryParameters.LoginName, Operator.Like, prefix + "%");

        DataTable all = standIn.Service.QueryMethods.ExecuteQuery_Adhoc(query);
        Assert.Equal(["Ann", "Bob"], all.Rows.Cast<DataRow>().Select(r => (string)r["FirstName"]).Order());
        DataRow only = Assert.Single(standIn.Service.QueryMethods.ExecuteQuery_Adhoc(query, bob.DSID).Rows.Cast<DataRow>());
        Assert.Equal(bob.LoginName, only["LoginName"]);
        Assert.Throws<DSDataNotFoundException>(() => standIn.Service.QueryMethods.ExecuteQuery_Adhoc(new Query(new DSID(12345))));

        Assert.Empty(standIn.Service.QueryMethods.GetConfiguredDataExtracts(DataExtractReportingRole.Recipe));
        standIn.Service.QueryMethods.RequestCommandCancellation(Unique("command"));
    }

    [Fact]
    public void Queries_are_checked_before_any_call()
    {
        var queries = new Service("localhost:1", ServiceBindingType.Http).QueryMethods;

        Assert.Throws<DSArgumentException>(() => queries.SearchAgents(null));
        Assert.Throws<DSArgumentException>(() => queries.SearchSecurables(new Query(QueryType.SearchAgents)));
        Assert.Throws<DSArgumentException>(() => queries.SearchActivityExecutions(new Query(QueryType.SearchActivityVersions)));
        Assert.Throws<DSArgumentException>(() => queries.SearchDsFiles(new Query(QueryType.SearchItemsByActivityExecution)));
    }

    private static IEnumerable<string> Logins(List<Agent> agents) => agents.Select(a => a.LoginName).Order();

    private static string Unique(string name) => name + "-" + Guid.NewGuid().ToString("N")[..8];
}
