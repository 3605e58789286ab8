// Stand-in for the Data Services server: users, roles and securables.
//
// Agents are the library's DsUser and DsRole in Rows<Agent>, kept as sent (PasswordChecksum byte for byte,
// IsActive); the library compares the password hash. A save replaces the agent with the same DSID or adds
// it with a new id; LoginName is unique, ignoring case. GetAgent looks up by DSID, else by LoginName: with
// neither it answers null, with a key nobody has a DSDataNotFoundException. Role membership is
// Rows<StoredRoleMember>; a user's Roles are filled from it when read (never null), whatever Roles were
// sent. Deleting an agent deletes its memberships and securable links.
// Securables are the library's Securable in Rows<Securable>; the id counter's value is the SecurableID,
// and IdentifyingName is unique, ignoring case. GetSecurable looks up by id when it is above 0, else by
// IdentifyingName, and answers null when nothing is found. GetSecurables filters by Type and
// ApplicationScope, Unknown matching any. A securable's Agents are Rows<StoredSecurableAgent>, filled when
// read, whatever Agents were sent. DeleteSecurable answers the number of securables removed.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredRoleMember(DSID RoleID, DSID AgentID);

public sealed record StoredSecurableAgent(long SecurableID, DSID AgentID);

public sealed partial class Handlers
{
    public DSID SaveAgent(Agent agent, SessionHandle sessionHandle, MethodArgs args)
    {
        if (agent == null)
        {
            throw new DSArgumentException("SaveAgent needs an agent.");
        }
        var agents = _store.Rows<Agent>();
        agent.DSID = FindAgent(agent.DSID)?.DSID ?? _store.NewDSID(agent.DSID);
        if (agents.Where(a => a.DSID != agent.DSID && string.Equals(a.LoginName, agent.LoginName, StringComparison.OrdinalIgnoreCase)).Count > 0)
        {
            throw new DSUniquenessViolationException($"There is already an agent with the login name {agent.LoginName}.");
        }
        agents.Replace(a => a.DSID == agent.DSID, agent);
        RecordSource(agent.DSID, sessionHandle, args);
        return agent.DSID;
    }

    public Agent GetAgent(DSID agentID, MethodArgs args)
    {
        string loginName = (args as GetAgentMethodArgs)?.LoginName;
        if (DSID.IsNullOrEmpty(agentID) && loginName == null)
        {
            return null;
        }
        Agent agent = DSID.IsNullOrEmpty(agentID)
            ? _store.Rows<Agent>().Where(a => string.Equals(a.LoginName, loginName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault()
            : FindAgent(agentID);
        return WithRoles(agent ?? throw new DSDataNotFoundException($"There is no agent {(DSID.IsNullOrEmpty(agentID) ? loginName : agentID)}."));
    }

    public void SaveRoleAgents(DSID roleID, List<DSID> agentIDsToAdd, List<DSID> agentIDsToRemove, SessionHandle sessionHandle, MethodArgs args)
    {
        if (ExistingAgent(roleID) is not DsRole role)
        {
            throw new DSArgumentException($"Agent {roleID} is not a role.");
        }
        var members = _store.Rows<StoredRoleMember>();
        foreach (DSID id in agentIDsToRemove ?? [])
        {
            members.RemoveAll(m => m.RoleID == role.DSID && Same(m.AgentID, id));
        }
        foreach (DSID id in agentIDsToAdd ?? [])
        {
            var member = new StoredRoleMember(role.DSID, ExistingAgent(id).DSID);
            members.Replace(m => m == member, member);
        }
    }

    private int DeleteAgent(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        Agent agent = FindAgent(elementID);
        if (agent == null)
        {
            return 0;
        }
        _store.Rows<StoredRoleMember>().RemoveAll(m => m.RoleID == agent.DSID || m.AgentID == agent.DSID);
        _store.Rows<StoredSecurableAgent>().RemoveAll(s => s.AgentID == agent.DSID);
        return _store.Rows<Agent>().RemoveAll(a => a.DSID == agent.DSID);
    }

    public Securable GetSecurable(DSID securableID, MethodArgs args)
    {
        string name = (args as GetSecurableMethodArgs)?.IdentifyingName;
        Securable securable = securableID?.IntValue > 0
            ? FindSecurable(securableID)
            : _store.Rows<Securable>().Where(s => name != null && string.Equals(s.IdentifyingName, name, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        return securable == null ? null : WithAgents(securable);
    }

    public List<Securable> GetSecurables(MethodArgs args)
    {
        var query = args as GetSecurablesMethodArgs ?? new GetSecurablesMethodArgs();
        return _store.Rows<Securable>().Where(s => (query.Type == SecurableType.Unknown || s.Type == query.Type)
            && (query.ApplicationScope == SoftwareType.Unknown || s.ApplicationScope == query.ApplicationScope))
            .Select(WithAgents).ToList();
    }

    public DSID SaveSecurable(Securable securable, SessionHandle sessionHandle, MethodArgs args)
    {
        if (securable == null)
        {
            throw new DSArgumentException("SaveSecurable needs a securable.");
        }
        var securables = _store.Rows<Securable>();
        long id = FindSecurable(new DSID(securable.SecurableID))?.SecurableID ?? _store.NextId();
        if (securables.Where(s => s.SecurableID != id && string.Equals(s.IdentifyingName, securable.IdentifyingName, StringComparison.OrdinalIgnoreCase)).Count > 0)
        {
            throw new DSUniquenessViolationException($"There is already a securable named {securable.IdentifyingName}.");
        }
        typeof(Securable).GetProperty(nameof(Securable.SecurableID)).SetValue(securable, id);
        securables.Replace(s => s.SecurableID == id, securable);
        return new DSID(id);
    }

    public void SaveSecurableAgents(DSID securableID, List<DSID> agentIDsToAdd, List<DSID> agentIDsToRemove, SessionHandle sessionHandle, MethodArgs args)
    {
        long id = (FindSecurable(securableID) ?? throw new DSDataNotFoundException($"There is no securable {securableID}.")).SecurableID;
        var links = _store.Rows<StoredSecurableAgent>();
        foreach (DSID agentID in agentIDsToRemove ?? [])
        {
            links.RemoveAll(l => l.SecurableID == id && Same(l.AgentID, agentID));
        }
        foreach (DSID agentID in agentIDsToAdd ?? [])
        {
            var link = new StoredSecurableAgent(id, ExistingAgent(agentID).DSID);
            links.Replace(l => l == link, link);
        }
    }

    public int DeleteSecurable(DSID securableID, SessionHandle sessionHandle, MethodArgs args)
    {
        long id = securableID?.IntValue ?? -1;
        _store.Rows<StoredSecurableAgent>().RemoveAll(l => l.SecurableID == id);
        return _store.Rows<Securable>().RemoveAll(s => s.SecurableID == id);
    }

    private Agent FindAgent(DSID agentID) =>
        DSID.IsNullOrEmpty(agentID) ? null : _store.Rows<Agent>().Where(a => Same(a.DSID, agentID)).FirstOrDefault();

    private Agent ExistingAgent(DSID agentID) =>
        FindAgent(agentID) ?? throw new DSDataNotFoundException($"There is no agent {agentID}.");

    private Agent WithRoles(Agent agent)
    {
        if (agent is DsUser user)
        {
            List<DSID> roleIDs = _store.Rows<StoredRoleMember>().Where(m => m.AgentID == user.DSID).Select(m => m.RoleID).ToList();
            user.Roles = _store.Rows<Agent>().Where(a => a is DsRole && roleIDs.Contains(a.DSID)).Cast<DsRole>().ToList();
        }
        return agent;
    }

    private Securable FindSecurable(DSID securableID) =>
        _store.Rows<Securable>().Where(s => s.SecurableID == securableID?.IntValue).FirstOrDefault();

    private Securable WithAgents(Securable securable)
    {
        List<DSID> agentIDs = _store.Rows<StoredSecurableAgent>().Where(l => l.SecurableID == securable.SecurableID).Select(l => l.AgentID).ToList();
        securable.Agents = _store.Rows<Agent>().Where(a => agentIDs.Contains(a.DSID)).Select(WithRoles).ToList();
        return securable;
    }
}
