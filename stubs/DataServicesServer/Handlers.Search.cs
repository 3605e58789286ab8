// Stand-in for the Data Services server: the typed searches, ad hoc queries, the data-extract catalog and
// command cancellation.
//
// One evaluator serves every search: each kind of stored object has a set of fields named as the
// library's query parameters, and a row is returned when every Query argument holds for the field its
// parameter names. A parameter the kind has no field for is a DSNotImplementedException; a compare value
// that does not read as the field's type is a DSArgumentException. Compare values are read as Query
// writes them: numbers and enums in the invariant culture, dates as DateTimeOffset text, DSIDs as
// DSID.Parse reads them (a Guid-only DSID matches the stored Guid), strings ignoring case, Like and
// NotLike with SQL's % and _. A field with several values (an agent's roles) holds when one of them
// does; NotEqual, NotInList and NotLike hold when Equal, InList and Like do not; Null holds for no value.
// Agents: AgentID, AgentTypeID (1 user, 2 role), FirstName, LastName, IsActive, IsSystem, LoginName,
// and RoleID, RoleName of the roles the agent is a member of.
// Securables: SecurableID, IsActive, and AgentID, AgentTypeID, IsSystem, LoginName of the agents given
// the securable, RoleID and RoleName of those that are roles.
// FilterByAgentID keeps that agent, and the securables given to it.
// ExecuteQuery_Adhoc runs the search of the query's type and returns the table "<QueryType>": one row
// per object found, one column per field of the kind (DSIDs as DSID text, enums as Int64, several
// values joined with ","); items and results have a row per execution they are found by, with ItemID
// and FileID columns. No stored query definitions exist (the library saves none), so a query id is a
// DSDataNotFoundException and the extract catalog is empty. Searches run to their end within one request, so there is no running
// command to cancel and RequestCommandCancellation_v2 does nothing.

using System.Collections;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Rendario.DataServices.Types;
using Rendario.DataServices.Types.QueryTypes;

namespace DataServicesServer;

public sealed partial class Handlers
{
    private sealed class Fields<T> : Dictionary<string, Func<T, object>>;

    public List<Agent> SearchAgent(Query query, MethodArgs args) =>
        Found(query, AgentFields, _store.Rows<Agent>().All(), QueryType.SearchAgents)
            .Where(a => args?.FilterByAgentID is not long agent || a.DSID == new DSID(agent)).Select(WithRoles).ToList();

    public List<Securable> SearchSecurables(Query query, MethodArgs args) =>
        Found(query, SecurableFields, _store.Rows<Securable>().All(), QueryType.SearchSecurables)
            .Where(s => args?.FilterByAgentID is not long agent || AgentsOf(s).Any(a => a.DSID == new DSID(agent))).Select(WithAgents).ToList();

    public DataTable ExecuteQuery_Adhoc(Query query, DSID queryDSID, int queryID, MethodArgs args)
    {
        if (query == null)
        {
            throw new DSArgumentException("ExecuteQuery_Adhoc needs a query.");
        }
        if (!DSID.IsNullOrEmpty(query.QueryID) || !DSID.IsNullOrEmpty(queryDSID) || queryID > 0)
        {
            throw new DSDataNotFoundException("The stand-in holds no stored query definitions.");
        }
        return query.Type switch
        {
            QueryType.SearchAgents => Table(query, AgentFields, SearchAgent(query, args)),
            QueryType.SearchSecurables => Table(query, SecurableFields, SearchSecurables(query, args)),
            QueryType.SearchActivityVersions => Table(query, VersionFields, SearchActivityVersions(query, args)),
            QueryType.SearchItemsByActivityExecution => Table(query, ItemTableFields, ItemHits(query, args)),
            QueryType.SearchResultsByActivityExecution => Table(query, ResultTableFields, ResultHits(query, args)),
            QueryType.SearchDsFiles or QueryType.SearchDsFilesByActivityExecution or QueryType.SearchDsFilesIncludeThumbnails
                or QueryType.SearchDsFilesByActivityExecutionIncludeThumbnails => Table(query, FileFields, SearchDsFiles(query, args).Select(FileHit)),
            QueryType.Unknown => throw new DSArgumentException("An ad hoc query needs a query type."),
            _ => Table(query, ExecutionSearchFields, SearchActivityExecutions(query, args)),
        };
    }

    public List<QueryDefinition> GetConfiguredDataExtracts(DataExtractReportingRole reportingRole, MethodArgs args) => [];

    public void RequestCommandCancellation_v2(string commandUniqueID, MethodArgs args)
    {
    }

    private Fields<Agent> AgentFields => new()
    {
        ["AgentID"] = a => a.DSID,
        ["AgentTypeID"] = a => a is DsRole ? AgentType.Role : a is DsUser ? AgentType.User : AgentType.Unknown,
        ["FirstName"] = a => (a as DsUser)?.FirstName,
        ["LastName"] = a => (a as DsUser)?.LastName,
        ["IsActive"] = a => a.IsActive,
        ["IsSystem"] = a => a.IsSystemAgent,
        ["LoginName"] = a => a.LoginName,
        ["RoleID"] = a => RolesOf(a).Select(r => r.DSID),
        ["RoleName"] = a => RolesOf(a).Select(r => r.LoginName),
    };

    private Fields<Securable> SecurableFields => new()
    {
        ["SecurableID"] = s => s.SecurableID,
        ["IsActive"] = s => s.IsActive,
        ["AgentID"] = s => AgentsOf(s).Select(a => a.DSID),
        ["AgentTypeID"] = s => AgentsOf(s).Select(a => AgentFields["AgentTypeID"](a)),
        ["IsSystem"] = s => AgentsOf(s).Select(a => a.IsSystemAgent),
        ["LoginName"] = s => AgentsOf(s).Select(a => a.LoginName),
        ["RoleID"] = s => AgentsOf(s).OfType<DsRole>().Select(r => r.DSID),
        ["RoleName"] = s => AgentsOf(s).OfType<DsRole>().Select(r => r.LoginName),
    };

    private IEnumerable<Agent> RolesOf(Agent agent) =>
        _store.Rows<StoredRoleMember>().Where(m => m.AgentID == agent.DSID).Select(m => FindAgent(m.RoleID)).Where(r => r != null);

    private IEnumerable<Agent> AgentsOf(Securable securable) =>
        _store.Rows<StoredSecurableAgent>().Where(l => l.SecurableID == securable.SecurableID).Select(l => FindAgent(l.AgentID)).Where(a => a != null);

    private static List<T> Found<T>(Query query, Fields<T> fields, IEnumerable<T> rows, params QueryType[] types)
    {
        if (query == null)
        {
            throw new DSArgumentException("query is required.");
        }
        if (!types.Contains(query.Type))
        {
            throw new DSArgumentException($"This search does not run queries of type {query.Type}.");
        }
        List<Func<T, bool>> tests = query.Arguments.Select(a => Test(a, fields)).ToList();
        return rows.Where(r => tests.All(t => t(r))).ToList();
    }

    private static DataTable Table<T>(Query query, Fields<T> fields, IEnumerable<T> rows)
    {
        var table = new DataTable(query.Type.ToString());
        List<object[]> cells = rows.Select(r => fields.Values.Select(f => TableCell(f(r))).ToArray()).ToList();
        int i = 0;
        foreach (string name in fields.Keys)
        {
            int column = i++;
            table.Columns.Add(name, cells.Select(c => c[column]).FirstOrDefault(c => c != DBNull.Value)?.GetType() ?? typeof(string));
        }
        cells.ForEach(c => table.Rows.Add(c));
        return table;
    }

    private static object TableCell(object value) => value switch
    {
        null => DBNull.Value,
        string => value,
        DSID id => id.ToString(),
        Enum e => Convert.ToInt64(e),
        int n => (long)n,
        IEnumerable many => string.Join(",", many.Cast<object>().Select(TableCell)),
        _ => value,
    };

    private static Func<T, bool> Test<T>(Argument argument, Fields<T> fields)
    {
        string name = argument?.Parameter?.Name;
        if (name == null || !fields.TryGetValue(name, out Func<T, object> field))
        {
            throw new DSNotImplementedException($"The stand-in does not evaluate the parameter {name} in this search.");
        }
        Operator op = argument.QueryOperator;
        List<string> values = argument.CompareValue ?? [];
        bool valueless = op is Operator.Null or Operator.NotNull or Operator.IsTrue or Operator.IsFalse;
        if (!valueless && values.Count == 0 || values.Count > 1 && op is not (Operator.InList or Operator.NotInList))
        {
            throw new DSArgumentException($"{name} {op} takes {(valueless ? "no" : op is Operator.InList or Operator.NotInList ? "one or more" : "one")} compare value.");
        }
        return row => Holds(field(row), op, values, name);
    }

    private static bool Holds(object field, Operator op, List<string> compareValues, string name)
    {
        List<object> values = field is IEnumerable many and not string ? many.Cast<object>().Where(v => v != null).ToList()
            : field == null ? [] : [field];
        return op switch
        {
            Operator.Null => values.Count == 0,
            Operator.NotNull => values.Count > 0,
            Operator.IsTrue => values.Contains(true),
            Operator.IsFalse => values.Contains(false),
            Operator.NotEqual => !Holds(field, Operator.Equal, compareValues, name),
            Operator.NotInList => !Holds(field, Operator.InList, compareValues, name),
            Operator.NotLike => !Holds(field, Operator.Like, compareValues, name),
            Operator.Like => values.Any(v => Regex.IsMatch(Convert.ToString(v, CultureInfo.InvariantCulture),
                "^" + Regex.Escape(compareValues[0]).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline)),
            _ => values.Any(v => compareValues.Any(c => Compare(v, c, name) is int order && op switch
            {
                Operator.GreaterThan => order > 0,
                Operator.GreaterThanOrEqual => order >= 0,
                Operator.LessThan => order < 0,
                Operator.LessThanOrEqual => order <= 0,
                _ => order == 0,
            })),
        };
    }

    private static int Compare(object value, string compareValue, string name)
    {
        CultureInfo invariant = CultureInfo.InvariantCulture;
        return value switch
        {
            string s => string.Compare(s, compareValue, StringComparison.OrdinalIgnoreCase),
            DSID id => Parse(compareValue, name, DSID.Parse) is var sent && Same(id, sent) ? 0 : id.IntValue.CompareTo(sent.IntValue),
            Guid g => g.CompareTo(Parse(compareValue, name, Guid.Parse)),
            DateTimeOffset t => t.CompareTo(Parse(compareValue, name, v => DateTimeOffset.Parse(v, invariant))),
            bool b => b.CompareTo(Parse(compareValue, name, v => v.Trim() == "1" || v.Trim() != "0" && bool.Parse(v))),
            double d => d.CompareTo(Parse(compareValue, name, v => double.Parse(v, invariant))),
            _ => Convert.ToInt64(value, invariant).CompareTo(Parse(compareValue, name, v => long.Parse(v, invariant))),
        };
    }

    private static T Parse<T>(string value, string name, Func<string, T> parse)
    {
        try
        {
            return parse(value);
        }
        catch (Exception e) when (e is FormatException or OverflowException or ArgumentNullException)
        {
            throw new DSArgumentException($"\"{value}\" is not a value of {name}.");
        }
    }
}
