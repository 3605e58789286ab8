using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class SecurityTests(StandInFixture standIn)
{
    [Fact]
    public void Users_and_roles_are_authenticated_by_password_activity_and_role()
    {
        var security = standIn.Service.SecurityMethods;
        var role = new DsRole { LoginName = Unique("operators") };
        var active = new DsUser { LoginName = Unique("ann"), PasswordChecksum = Agent.PasswordToHash("secret") };
        var inactive = new DsUser { LoginName = Unique("bob"), PasswordChecksum = Agent.PasswordToHash("secret"), IsActive = false };
        // All three agents are saved before linking, and later assertions compare their DSID with
        // the ones the service returns.
        foreach (Agent agent in new Agent[] { role, active, inactive })
        {
            security.SaveAgent(agent);
        }
        // The second list adds members and the third removes them; null leaves that side
        // unchanged, as the reverse call below shows.
        security.SaveRoleAgents(role, [active, inactive], null);

        Assert.Equal(active.DSID, security.AuthenticateUser(active.LoginName, "secret", role.LoginName)?.DSID);
        // A null role name skips the role check, while an unknown role name below yields null.
        Assert.Equal(active.DSID, security.AuthenticateUser(active.LoginName, "secret", (string)null)?.DSID);
        Assert.Null(security.AuthenticateUser(active.LoginName, "wrong"));
        // An unknown role gives null, but an unknown user throws DSDataNotFoundException, as the
        // last assertion shows.
        Assert.Null(security.AuthenticateUser(active.LoginName, "secret", Unique("nobody")));
        // An inactive user is refused unless the caller asks for inactive users with isActive:
        // false.
        Assert.Null(security.AuthenticateUser(inactive.LoginName, "secret", role));
        Assert.Equal(inactive.DSID, security.AuthenticateUser(inactive.LoginName, "secret", role, isActive: false)?.DSID);
        // The role was saved without a PasswordChecksum, so the empty password is expected to
        // match.
        Assert.Equal(role.DSID, security.AuthenticateRole(role.LoginName, "")?.DSID);
        Assert.Throws<DSDataNotFoundException>(() => security.AuthenticateUser(Unique("nobody"), "secret"));
    }

    [Fact]
    public void Agents_are_saved_read_with_their_roles_and_deleted()
    {
        var security = standIn.Service.SecurityMethods;
        var role = new DsRole { LoginName = Unique("reviewers") };
        var user = new DsUser { LoginName = Unique("cy"), FirstName = "Cy" };
        security.SaveAgent(role);
        security.SaveAgent(user);
        security.SaveRoleAgents(role.DSID, [user.DSID], null);

        // GetAgent returns the base Agent, so the cast is needed to read user fields and Roles.
        var read = (DsUser)security.GetAgent(user.DSID);
        Assert.Equal("Cy", read.FirstName);
        Assert.Equal(role.LoginName, Assert.Single(read.Roles).LoginName);
        Assert.Throws<DSUniquenessViolationException>(() => security.SaveAgent(new DsUser { LoginName = user.LoginName }));

        security.SaveRoleAgents(role, null, [user]);
        // This reads by login name, the other overload of GetAgent.
        Assert.Empty(((DsUser)security.GetAgent(user.LoginName)).Roles);
        security.DeleteAgent(user);
        // A deleted agent throws on read, whereas a deleted securable reads back as null.
        Assert.Throws<DSDataNotFoundException>(() => security.GetAgent(user.DSID));
        // With neither id nor name given, the lookup returns null instead of throwing.
        Assert.Null(security.GetAgent(null, null));
    }

    [Fact]
    public void Securables_are_saved_read_by_id_name_and_scope_given_agents_and_deleted()
    {
        var security = standIn.Service.SecurityMethods;
        var user = new DsUser { LoginName = Unique("dee") };
        security.SaveAgent(user);
        // Only page gets an ApplicationScope; report keeps the default, so the scoped list must
        // leave it out.
        var page = new Securable { IdentifyingName = Unique("page"), ApplicationScope = SoftwareType.UnidentifiedDSClient, IsActive = true };
        var report = new Securable { IdentifyingName = Unique("report"), IsActive = true };
        security.SaveSecurable(page);
        security.SaveSecurable(report);
        security.SaveSecurableAgents(page, [user], null);

        Assert.Equal(user.DSID, Assert.Single(security.GetSecurable(page.SecurableID).Agents).DSID);
        // An id of 0 makes the name the lookup key.
        Assert.Equal(report.SecurableID, security.GetSecurable(0, report.IdentifyingName).SecurableID);
        List<Securable> scoped = security.GetSecurables(SoftwareType.UnidentifiedDSClient);
        Assert.Contains(scoped, s => s.SecurableID == page.SecurableID);
        Assert.DoesNotContain(scoped, s => s.SecurableID == report.SecurableID);

        security.DeleteSecurable(page);
        Assert.Null(security.GetSecurable(page.SecurableID));
    }

    [Fact]
    public void Empty_ids_are_refused_before_any_call()
    {
        // Nothing listens on port 1, so the DSArgumentException proves the check runs before any
        // connection.
        var unreachable = new Service("localhost:1", ServiceBindingType.Http);

        Assert.Throws<DSArgumentException>(() => unreachable.ItemMethods.DeleteItem(DSID.Empty));
        Assert.Throws<DSArgumentException>(() => unreachable.SecurityMethods.DeleteAgent(new DsUser()));
        Assert.Throws<DSArgumentException>(() => unreachable.SecurityMethods.DeleteSecurable(0));
    }

    /// <summary>
    /// Appends the first 8 of the 32 hex digits of a fresh GUID, giving names like "ann-" plus 8
    /// characters.
    /// </summary>
    private static string Unique(string name) => name + "-" + Guid.NewGuid().ToString("N")[..8];
}
