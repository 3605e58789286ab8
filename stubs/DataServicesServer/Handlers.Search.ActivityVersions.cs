// Stand-in for the Data Services server: the typed search SearchActivityVersions (job I3; the typed
// searches of M1 extend it).
//
// Every stored version is searched, with ParentActivity set to its stored activity. Parameters evaluated:
// - ActivityTypeID: the activity's ActivityType, or its ReportingRole when the type is Unknown (the same
//   numbers); ApplicationScopeID: its ApplicationScope; VisibilityProfileTypeID: its VisibilityProfileType
//   (none matches no value). Operators Equal, NotEqual, InList, NotInList.
// - IsActive: the activity's IsActive, unset counting as active as the library reads it. IsTrue, IsFalse.
// - EndDtm and RecipeActivityExecID (Equal) set variables and filter nothing: each version comes back with
//   LatestActivityExecID, its latest execution (greatest StartedDtm, then id) started no later than
//   EndDtm and lying under the recipe execution (itself or a descendant); without them, its latest.
// An argument with any other parameter or operator is a DSNotImplementedException.

using System.Globalization;
using Rendario.DataServices.Types;
using Rendario.DataServices.Types.QueryTypes;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public List<ActivityVersion> SearchActivityVersions(Query query, MethodArgs args)
    {
        IEnumerable<ActivityVersion> versions = _store.Rows<ActivityVersion>().All().Select(WithParentActivity);
        var endDtm = DateTimeOffset.MaxValue;
        DSID recipe = null;
        foreach (Argument argument in query.Arguments)
        {
            switch (argument.Parameter?.Name)
            {
                case "ActivityTypeID":
                    Func<long?, bool> type = NumberTest(argument);
                    versions = versions.Where(v => type(ActivityTypeIDOf(v.ParentActivity)));
                    break;
                case "ApplicationScopeID":
                    Func<long?, bool> scope = NumberTest(argument);
                    versions = versions.Where(v => scope((int)v.ParentActivity.ApplicationScope));
                    break;
                case "VisibilityProfileTypeID":
                    Func<long?, bool> visibility = NumberTest(argument);
                    versions = versions.Where(v => visibility((int?)v.ParentActivity.VisibilityProfileType));
                    break;
                case "IsActive" when argument.QueryOperator is Operator.IsTrue or Operator.IsFalse:
                    bool active = argument.QueryOperator == Operator.IsTrue;
                    versions = versions.Where(v => (v.ParentActivity.IsActive ?? true) == active);
                    break;
                case "EndDtm" when argument.QueryOperator == Operator.Equal:
                    endDtm = DateTimeOffset.ParseExact(argument.CompareValue.Single(), "yyyy-MM-dd HH:mm:ss.ffffff zzz", CultureInfo.InvariantCulture);
                    break;
                case "RecipeActivityExecID" when argument.QueryOperator == Operator.Equal:
                    recipe = DSID.Parse(argument.CompareValue.Single());
                    break;
                default:
                    throw Unevaluated(argument);
            }
        }

        return versions.ToList().Select(v =>
        {
            ActivityVersion found = CopyOfActivityRow(v);
            found.LatestActivityExecID = _store.Rows<ActivityExecution>()
                .Where(e => ExecutionVersionID(e) is DSID id && ActivityIdMatches(v.DSID, id) && e.StartedDtm <= endDtm && (recipe == null || IsUnderExecution(e, recipe)))
                .MaxBy(e => (e.StartedDtm, e.DSID.IntValue))?.DSID;
            return found;
        }).ToList();
    }

    private bool IsUnderExecution(ActivityExecution execution, DSID ancestorID)
    {
        for (ActivityExecution e = execution; e != null; e = ActivityRow<ActivityExecution>(e.ParentActivityExecution?.DSID))
        {
            if (ActivityIdMatches(e.DSID, ancestorID))
            {
                return true;
            }
        }
        return false;
    }

    private static Func<long?, bool> NumberTest(Argument argument)
    {
        List<long> values = argument.CompareValue.Select(v => long.Parse(v, CultureInfo.InvariantCulture)).ToList();
        return argument.QueryOperator switch
        {
            Operator.Equal or Operator.InList => n => n is long value && values.Contains(value),
            Operator.NotEqual or Operator.NotInList => n => !(n is long value && values.Contains(value)),
            _ => throw Unevaluated(argument),
        };
    }

    private static DSNotImplementedException Unevaluated(Argument argument) =>
        new($"The stand-in's search does not evaluate {argument.Parameter?.Name} with {argument.QueryOperator}.");
}
