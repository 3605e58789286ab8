using Rendario.DataServices.Types;
using System.Collections.Generic;

namespace Rendario.DataServices
{
    /// <summary>
    /// DS property that contains authentication-and-authorization-oriented methods.
    /// </summary>
    public class SecurityMethods
    {
        /// <summary>
        /// Every call in this class goes through this Service, which also supplies the session
        /// handle for writes.
        /// </summary>
        private readonly Service _service;

        internal SecurityMethods(Service svc)
        {
            _service = svc;
        }

        #region Public methods

        /// <summary>
        /// Authenticate a user by login name, password, and belonging to any role.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <returns></returns>
        public DsUser AuthenticateUser(string loginName, string plainTextPassword)
        {
            // No role filter is applied, and only active accounts are authenticated.
            return AuthenticateUser(loginName, plainTextPassword, (DsRole)null, true);
        }

        /// <summary>
        /// Authenticate a user by login name, password, and belonging to a role.
        /// Leave belongsToRoleName null to check against any role.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <param name="belongsToRoleName"></param>
        /// <returns></returns>
        public DsUser AuthenticateUser(string loginName, string plainTextPassword, string belongsToRoleName)
        {
            return AuthenticateUser(loginName, plainTextPassword, belongsToRoleName, true);
        }

        /// <summary>
        /// Authenticate a user by login name, password, and belonging to a role.
        /// Leave belongsToRole null to check against any role.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <param name="belongsToRole"></param>
        /// <returns></returns>
        public DsUser AuthenticateUser(string loginName, string plainTextPassword, DsRole belongsToRole)
        {
            return AuthenticateUser(loginName, plainTextPassword, belongsToRole, true);
        }

        /// <summary>
        /// Authenticate a user by login name, password, and whether they are an active user account.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <param name="isActive"></param>
        /// <returns></returns>
        public DsUser AuthenticateUser(string loginName, string plainTextPassword, bool isActive)
        {
            // The (DsRole) cast is required. A bare null would be ambiguous between the string and
            // DsRole overloads and would not compile.
            return AuthenticateUser(loginName, plainTextPassword, (DsRole)null, isActive);
        }

        /// <summary>
        /// Authenticate a user by login name, password, role name, and whether they are an active user account.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <param name="belongsToRoleName"></param>
        /// <param name="isActive"></param>
        /// <returns></returns>
        public DsUser AuthenticateUser(string loginName, string plainTextPassword, string belongsToRoleName, bool isActive)
        {
            DsRole r;

            // The role lookup runs even when belongsToRoleName is null. Any exception from it
            // makes authentication fail with null instead of propagating.
            try
            {
                // A name that resolves to an agent that is not a DsRole becomes null through the
                // as cast.
                r = _service.SecurityMethods.GetAgent(belongsToRoleName) as DsRole;
            }
            catch
            {
                return null;
            }

            // A null role with a null name means "any role". A null role with a name means no
            // matching role, so authentication fails.
            if (r == null && belongsToRoleName != null)
            {
                return null;
            }

            return AuthenticateUser(loginName, plainTextPassword, r, isActive);
        }

        /// <summary>
        /// Authenticate a user by login name, password, role, and whether they are an active user account.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <param name="belongsToRole"></param>
        /// <param name="isActive"></param>
        /// <returns></returns>
        public DsUser AuthenticateUser(string loginName, string plainTextPassword, DsRole belongsToRole, bool isActive)
        {
            Agent a;
            // The agent is looked up by login name only. Agent ID is passed as null.
            a = _service.SecurityMethods.GetAgent(loginName);

            // The checks run in order: type, active flag, then password. Each one returns null, so
            // callers cannot tell which check failed.
            if (a.Type != AgentType.User)
            {
                return null;
            }

            // The active flag must match exactly. Passing false authenticates only inactive
            // accounts.
            if (a.IsActive != isActive)
            {
                return null;
            }

            if (!a.PasswordEquals(plainTextPassword))
            {
                return null;
            }

            //if not looking for a user that belongs to a particular role, just return the user
            if (belongsToRole == null)
            {
                return (a as DsUser);
            }

            //otherwise, see if the user has any of the roles that we are looking for and return based on that
            bool found = false;
            // Roles are matched by string == on LoginName. That comparison is ordinal and
            // case-sensitive, and it does not use DSID or reference.
            foreach (DsRole r in ((DsUser)a).Roles)
            {
                if (r.LoginName == belongsToRole.LoginName)
                {
                    found = true;
                    break;
                }
            }

            // The user is returned only if one of its roles matched.
            return found ? (a as DsUser) : null;
        }

        /// <summary>
        /// Authenticate that a role exists by login name and password.
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="plainTextPassword"></param>
        /// <returns></returns>
        public DsRole AuthenticateRole(string loginName, string plainTextPassword)
        {
            return AuthenticateRole(loginName, plainTextPassword, true);
        }


        /// <summary>
        /// This uses the same check order as AuthenticateUser: the agent must be a Role, match
        /// isActive exactly, and match the password.
        /// </summary>
        public DsRole AuthenticateRole(string loginName, string plainTextPassword, bool isActive)
        {
            Agent a;
            a = _service.SecurityMethods.GetAgent(loginName);

            if (a.Type != AgentType.Role)
            {
                return null;
            }

            if (a.IsActive != isActive)
            {
                return null;
            }

            if (!a.PasswordEquals(plainTextPassword))
            {
                return null;
            }

            return (a as DsRole);
        }

        /// <summary>
        /// Saves an agent, where an agent is te base class of where
        /// users, roles, and instrument accounts are attempting to be saved.
        /// </summary>
        /// <param name="agent"></param>
        public void SaveAgent(Agent agent)
        {
            // The DSID returned by the server is always written back, even if it is null or empty.
            // SaveSecurable only writes back a non-empty ID.
            agent.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return _service.ServiceProxy.SaveAgent(agent, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly());
            }, _service);
        }

        public void SaveRoleAgents(DSID roleID, List<DSID> agentIDsToAdd, List<DSID> agentIDsToRemove)
        {
            ServiceHelper.ExecServiceMethod(() =>
            {
                // Membership writes carry the session handle as well as the method args.
                _service.ServiceProxy.SaveRoleAgents(roleID, agentIDsToAdd, agentIDsToRemove, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly());
            }, _service);
        }

        /// <summary>
        /// Null or empty agent lists become empty ID lists, so the server always receives two
        /// lists. Order and duplicates are kept, and role must be non-null.
        /// </summary>
        public void SaveRoleAgents(DsRole role, List<Agent> agentsToAdd, List<Agent> agentsToRemove)
        {
            List<DSID> agentIDsToAdd = new();
            List<DSID> agentIDsToRemove = new();

            if (agentsToAdd != null && agentsToAdd.Count > 0)
            {
                foreach (Agent a in agentsToAdd)
                    agentIDsToAdd.Add(a.DSID);
            }

            if (agentsToRemove != null && agentsToRemove.Count > 0)
            {
                foreach (Agent a in agentsToRemove)
                    agentIDsToRemove.Add(a.DSID);
            }

            SaveRoleAgents(role.DSID, agentIDsToAdd, agentIDsToRemove);
        }

        public Agent GetAgent(DSID agentID)
        {
            return GetAgent(agentID, null);
        }

        public Agent GetAgent(string loginName)
        {
            return GetAgent(null, loginName);
        }

        /// <summary>
        /// agentID is passed positionally, and the name travels in args. Either one may be null, as
        /// the two overloads above pass.
        /// </summary>
        public Agent GetAgent(DSID agentID, string identifyingName)
        {
            GetAgentMethodArgs args = new()
            {
                LoginName = identifyingName,
                EntryAssemblyName = _service.EntryAssemblyName,
            };

            return (Agent)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetAgent(agentID, args), _service);
        }

        /// <summary>
        /// Deletes an agent specified by its DSID.  NOTE/WARNING: Cascades delete to secured elements 
        /// and potentially some other things... be careful about deleting agents that have used DS.
        /// </summary>
        /// <param name="agentID"></param>
        public void DeleteAgent(DSID agentID)
        {
            // A null or empty ID throws before any server call.
            if (DSID.IsNullOrEmpty(agentID))
                throw new DSArgumentException("DSID cannot be null or empty.");

            ServiceHelper.ExecServiceMethod(() =>
            {
                // The delete cascades to secured elements, per the summary above, so this cannot
                // be undone locally.
                _service.ServiceProxy.DeleteElement(agentID, true, ElementType.Agent, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly());
            }, _service);
        }

        /// <summary>
        /// Deletes an agent.  NOTE/WARNING: Cascades delete to secured elements and potentially 
        /// some other things... be careful about deleting agents that have used DS.
        /// </summary>
        /// <param name="agent"></param>
        public void DeleteAgent(Agent agent)
        {
            if (agent == null)
                throw new DSArgumentException("Agent cannot be null.");
            
            // The agent is checked first, so a null agent gets its own message, not a
            // NullReferenceException.
            if (DSID.IsNullOrEmpty(agent.DSID))
                throw new DSArgumentException("Agent's DSID cannot be null or empty.");

            DeleteAgent(agent.DSID);
        }

        /// <summary>
        /// Gets a securable.
        /// </summary>
        /// <param name="securableID"></param>
        /// <returns></returns>
        public Securable GetSecurable(long securableID)
        {
            return GetSecurable(securableID, null);
        }

        /// <summary>
        /// Gets a securable.
        /// </summary>
        /// <param name="securableID"></param>
        /// <param name="identifyingName"></param>
        /// <returns></returns>
        public Securable GetSecurable(long securableID, string identifyingName)
        {
            GetSecurableMethodArgs args = new()
            {
                IdentifyingName = identifyingName,
                EntryAssemblyName = _service.EntryAssemblyName,
            };

            // The numeric ID is wrapped in a new DSID for the proxy.
            return (Securable)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetSecurable(new DSID(securableID), args), _service);
        }

        /// <summary>
        /// Gets securables.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<Securable> GetSecurables(SecurableType type)
        {
            // SoftwareType.Unknown is passed for the scope that this overload leaves unspecified.
            return GetSecurables(type, SoftwareType.Unknown);
        }

        public List<Securable> GetSecurables(SoftwareType applicationScope)
        {
            // SecurableType.Unknown is passed for the type that this overload leaves unspecified.
            return GetSecurables(SecurableType.Unknown, applicationScope);
        }

        /// <summary>
        /// Gets securables.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="applicationScope"></param>
        /// <returns></returns>
        public List<Securable> GetSecurables(SecurableType type, SoftwareType applicationScope)
        {
            GetSecurablesMethodArgs args = new()
            {
                Type = type,
                ApplicationScope = applicationScope,
                EntryAssemblyName = _service.EntryAssemblyName,
            };

            return (List<Securable>)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.GetSecurables(args), _service);
        }

        public void SaveSecurableAgents(long securableID, List<DSID> agentIDsToAdd, List<DSID> agentIDsToRemove)
        {
            ServiceHelper.ExecServiceMethod(() =>
            {
                _service.ServiceProxy.SaveSecurableAgents(new DSID(securableID), agentIDsToAdd, agentIDsToRemove, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly());
            }, _service);
        }

        /// <summary>
        /// Null or empty agent lists become empty ID lists. Order and duplicates are kept, and
        /// securable must be non-null.
        /// </summary>
        public void SaveSecurableAgents(Securable securable, List<Agent> agentsToAdd, List<Agent> agentsToRemove)
        {
            List<DSID> agentIDsToAdd = new();
            List<DSID> agentIDsToRemove = new();

            if (agentsToAdd != null && agentsToAdd.Count > 0)
            {
                foreach (Agent a in agentsToAdd)
                    agentIDsToAdd.Add(a.DSID);
            }

            if (agentsToRemove != null && agentsToRemove.Count > 0)
            {
                foreach (Agent a in agentsToRemove)
                    agentIDsToRemove.Add(a.DSID);
            }

            SaveSecurableAgents(securable.SecurableID, agentIDsToAdd, agentIDsToRemove);
        }

        public void SaveSecurable(Securable securable)
        {
            DSID returned = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() => _service.ServiceProxy.SaveSecurable(securable, _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly()), _service);

            // SecurableID is updated only when the server returns a non-empty DSID. Otherwise the
            // existing ID is kept.
            if (!DSID.IsNullOrEmpty(returned))
                securable.SecurableID = returned.Value;
        }

        /// <summary>
        /// Deletes a securable.
        /// </summary>
        /// <param name="securableID"></param>
        public void DeleteSecurable(long securableID)
        {
            // Zero and negative IDs are rejected without a server call.
            if (securableID < 1)
                throw new DSArgumentException("SecurableID needs to have a valid value.");

            ServiceHelper.ExecServiceMethod(() => 
            {
                _service.ServiceProxy.DeleteSecurable(new DSID(securableID), _service.SessionHandle, _service.GetMethodArgsWithEntryAssembly());
            }, _service);
        }

        /// <summary>
        /// Deletes a securable.
        /// </summary>
        /// <param name="securable"></param>
        public void DeleteSecurable(Securable securable)
        {
            // This null check comes first, so a null securable gets its own message before the ID
            // check in the overload.
            if (securable == null)
                throw new DSArgumentException("Securable cannot be null.");

            DeleteSecurable(securable.SecurableID);
        }

        #endregion
    }
}
