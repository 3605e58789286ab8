// Stand-in for the Data Services server: instrument event logging.
//
// An event is kept as a LoggedEvent and each of its parameter values as a LoggedParm. A parameter type is
// the triple (instrument, event name, parameter name), kept as an EventParmType with its own id. An
// instrument with an event configuration (Handlers.Instruments.cs) has the types its latest configuration
// declares, and a parameter it does not declare is skipped with SkipUnknownProperties, else refused. For an
// instrument without one, the first value logged for a triple defines its type. Values are kept as
// invariant-culture text, with ParameterType Int, Float, String or Boolean. SaveEvents(string) takes the
// DataContract XML of InstrumentEvents.
//
// Tables (ids are Int64, DBNull when absent; times DateTimeOffset; the rest String):
// - "Events": EventID, InstrumentID, ActivityExecutionID, EventName, EventDtm.
// - "EventParms": EventID, InstrumentID, ActivityExecutionID, EventName, ParmTimeStamp (the event's time),
//   ParmTypeID, ParmName, ParameterType, Value.
// - "EventParmTypes": ParmTypeID, InstrumentID, EventName, ParmName, ParameterType.
// - "EventParmsSummary": the EventParmTypes columns, ValueCount (Int32), LastTimeStamp, MostRecentValue.
// GetEventParms and GetEventParmsByDSID return a DataSet of "Events" and "EventParms", oldest first.
// No parameter ids select all types. LatestOnly takes per type the newest value at or before AsOfDate;
// otherwise StartDate <= time <= EndDate. A date left at MinValue is no bound.
// GetEventParms_ByActivityExecutionID returns "EventParms" of the events logged under the execution or its
// descendants in Rows<ActivityExecution>.
// ExportEventParms_v2 writes "EventParms" as InstrumentEvents content of a package (Handlers.Export.cs);
// ImportEventParms reads back InstrumentEvents content; rows without an instrument take the args' Instrument.
// DeleteEventParmType_v2 and DeleteAllInstrumentEventsAndConfigs return the number of rows removed: types
// and values, and also events and instrument event configurations.

using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record EventParmType(long Id, DSID InstrumentID, string EventName, string Name, ParameterType Type);

public sealed record LoggedEvent(long Id, DSID InstrumentID, DSID ActivityExecutionID, string Name, DateTimeOffset At);

public sealed record LoggedParm(long EventId, long TypeId, string Value);

public sealed partial class Handlers
{
    private sealed record LoggedValue(LoggedEvent Event, EventParmType Type, string Value);

    public void SaveInstrumentEvents(InstrumentEvents events, SessionHandle sessionHandle, MethodArgs args)
    {
        if (DSID.IsNullOrEmpty(events?.InstrumentID) || events.Events is not { Count: > 0 } || events.Events.Contains(null))
        {
            throw new DSArgumentException("Events need an InstrumentID and at least one event.");
        }
        HashSet<(string, string)> declared = DeclaredParmTypes(events.InstrumentID);
        bool Known(InstrumentEvent e, InstrumentParameterBase p) => declared == null || declared.Contains((e.Name, p?.Name));
        List<string> unknown = events.Events.SelectMany(e => (e.Parameters ?? []).Where(p => !Known(e, p)).Select(p => $"{e.Name}.{p?.Name}")).ToList();
        if (unknown.Count > 0 && (args as SaveInstrumentEventsMethodArgs)?.SkipUnknownProperties != true)
        {
            throw new DSArgumentException($"The instrument's event configuration has no parameter {string.Join(", ", unknown)}.");
        }
        foreach (InstrumentEvent e in events.Events)
        {
            LogEvent(events.InstrumentID, events.ActivityExecutionID, e.Name, e.EventDateTime, (e.Parameters ?? []).Where(p => Known(e, p)).Select(TypedValue));
        }
    }

    public void SaveEvents(string events, MethodArgs args)
    {
        InstrumentEvents parsed = ReadDataContract<InstrumentEvents>(events, "SaveEvents takes the DataContract XML of InstrumentEvents: ");
        SaveInstrumentEvents(parsed, null, args);
    }

    public DataSet GetEventParms(List<long> parmIDs, bool latestOnly, DateTimeOffset asOfDate, DateTimeOffset startDate, DateTimeOffset endDate, MethodArgs args) =>
        EventParmsSet(SelectParms(TypeFilter(new GetEventParmsMethodArgs { ParmIDs = parmIDs }), latestOnly, asOfDate, startDate, endDate));

    public DataSet GetEventParmsByDSID(List<DSID> parmIDs, MethodArgs args)
    {
        var query = args as GetEventParmsMethodArgs ?? new GetEventParmsMethodArgs();
        return EventParmsSet(SelectParms(TypeFilter(query, parmIDs), query.LatestOnly, query.AsOfDate, query.StartDate, query.EndDate));
    }

    public DataTable GetEventParmsSummary(List<long> parmIDs, MethodArgs args) =>
        EventParmsSummary(TypeFilter(new GetEventParmsMethodArgs { ParmIDs = parmIDs }));

    public DataTable GetEventParmsSummaryByDSID(List<DSID> parmDSIDs, MethodArgs args) =>
        EventParmsSummary(TypeFilter(new GetEventParmsMethodArgs(), parmDSIDs));

    public DataTable GetEventParmsDefinitions(DSID instrumentID, MethodArgs args)
    {
        DeclaredParmTypes(instrumentID);
        return ParmTypesTable("EventParmTypes", _store.Rows<EventParmType>().Where(t => t.InstrumentID == instrumentID));
    }

    public DataTable GetEventParms_ByActivityExecutionID(DSID activityExecutionID, MethodArgs args)
    {
        var executions = new HashSet<DSID> { activityExecutionID };
        List<ActivityExecution> all = WithDescendants(_store.Rows<ActivityExecution>().All()).ToList();
        while (all.Count(e => e.ParentActivityExecution?.DSID is DSID parent && executions.Contains(parent) && executions.Add(e.DSID)) > 0)
        {
        }
        return EventParmsTable("EventParms", SelectParms(_ => true, false, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue)
            .Where(v => v.Event.ActivityExecutionID is DSID id && executions.Contains(id)));
    }

    public string ExportEventParms_v2(DSPackageInfo dsPackageInfo, MethodArgs args)
    {
        var query = args as GetEventParmsMethodArgs ?? new GetEventParmsMethodArgs();
        return WritePackage(dsPackageInfo, query.ExportPath, query.FileName,
            [(ContentInfo.ContentType.InstrumentEvents, SelectedEventParms("EventParms", query))]);
    }

    public void ImportEventParms(string importFilePath, SessionHandle sessionHandle, MethodArgs args)
    {
        var options = args as ImportEventParmsMethodArgs ?? new ImportEventParmsMethodArgs();
        ImportPackage(importFilePath, options.DeleteWorkingCopy, options.Instrument?.DSID, ContentInfo.ContentType.InstrumentEvents);
    }

    public int DeleteEventParmType_v2(long parmTypeID, MethodArgs args) =>
        _store.Rows<LoggedParm>().RemoveAll(p => p.TypeId == parmTypeID) + _store.Rows<EventParmType>().RemoveAll(t => t.Id == parmTypeID);

    public int DeleteAllInstrumentEventsAndConfigs(MethodArgs args) =>
        _store.Rows<LoggedParm>().RemoveAll(_ => true) + _store.Rows<LoggedEvent>().RemoveAll(_ => true)
        + _store.Rows<EventParmType>().RemoveAll(_ => true) + _store.Rows<InstrumentEventConfigResult>().RemoveAll(_ => true);

    private void LogEvent(DSID instrument, DSID execution, string name, DateTimeOffset at, IEnumerable<(string Name, ParameterType Type, string Value)> values)
    {
        var logged = new LoggedEvent(_store.NextId(), instrument, execution, name, at);
        List<LoggedParm> parms = values.Select(v => new LoggedParm(logged.Id, ParmType(instrument, name, v.Name, v.Type).Id, v.Value)).ToList();
        _store.Rows<LoggedEvent>().Add(logged);
        _store.Rows<LoggedParm>().AddRange(parms);
    }

    private EventParmType ParmType(DSID instrument, string eventName, string name, ParameterType type)
    {
        Table<EventParmType> types = _store.Rows<EventParmType>();
        lock (types)
        {
            EventParmType known = types.Where(t => t.InstrumentID == instrument && t.EventName == eventName && t.Name == name).FirstOrDefault();
            if (known == null)
            {
                known = new EventParmType(_store.NextId(), instrument, eventName, name, type);
                types.Add(known);
            }
            return known;
        }
    }

    /// <summary>
    /// The (event, parameter) names the instrument's latest event configuration declares, each with its
    /// EventParmType; null when it has no configuration.
    /// </summary>
    private HashSet<(string, string)> DeclaredParmTypes(DSID instrument)
    {
        if (GetInstrumentConfig(instrument, null) is not string config)
        {
            return null;
        }
        var declared = new HashSet<(string, string)>();
        foreach (XElement eventType in XElement.Parse(config).Elements("EventType"))
        {
            foreach (XElement parameter in eventType.Elements("PropertyType"))
            {
                var (eventName, name) = ((string)eventType.Attribute("Name"), (string)parameter.Attribute("Name"));
                ParmType(instrument, eventName, name, Enum.TryParse((string)parameter.Attribute("Type"), out ParameterType type) ? type : ParameterType.Unknown);
                declared.Add((eventName, name));
            }
        }
        return declared;
    }

    private static (string Name, ParameterType Type, string Value) TypedValue(InstrumentParameterBase parameter) => parameter switch
    {
        InstrumentParameterInt p => (p.Name, ParameterType.Int, p.ParameterValue.ToString(CultureInfo.InvariantCulture)),
        InstrumentParameterDouble p => (p.Name, ParameterType.Float, p.ParameterValue.ToString("R", CultureInfo.InvariantCulture)),
        InstrumentParameterBoolean p => (p.Name, ParameterType.Boolean, p.ParameterValue.ToString()),
        InstrumentParameterString p => (p.Name, ParameterType.String, p.ParameterValue),
        _ => throw new DSArgumentException($"Parameter {parameter?.Name} has no value the stand-in keeps."),
    };

    private static Func<EventParmType, bool> TypeFilter(GetEventParmsMethodArgs query, IEnumerable<DSID> parmIDs = null)
    {
        HashSet<DSID> types = (parmIDs ?? query.ParmIDs?.Select(id => new DSID(id)) ?? []).ToHashSet();
        HashSet<DSID> instruments = [.. query.InstrumentIDs ?? [], .. DSID.IsNullOrEmpty(query.InstrumentID) ? [] : new[] { query.InstrumentID }];
        return t => (types.Count == 0 || types.Contains(new DSID(t.Id))) && (instruments.Count == 0 || instruments.Contains(t.InstrumentID));
    }

    private List<LoggedValue> SelectParms(Func<EventParmType, bool> typeFilter, bool latestOnly, DateTimeOffset asOf, DateTimeOffset start, DateTimeOffset end)
    {
        Dictionary<long, EventParmType> types = _store.Rows<EventParmType>().Where(typeFilter).ToDictionary(t => t.Id);
        Dictionary<long, LoggedEvent> events = _store.Rows<LoggedEvent>().All().ToDictionary(e => e.Id);
        IEnumerable<LoggedValue> values = _store.Rows<LoggedParm>()
            .Where(p => types.ContainsKey(p.TypeId) && events.ContainsKey(p.EventId))
            .Select(p => new LoggedValue(events[p.EventId], types[p.TypeId], p.Value));
        values = latestOnly
            ? values.Where(v => asOf == DateTimeOffset.MinValue || v.Event.At <= asOf).GroupBy(v => v.Type.Id).Select(g => g.MaxBy(v => v.Event.At))
            : values.Where(v => v.Event.At >= start && (end == DateTimeOffset.MinValue || v.Event.At <= end));
        return values.OrderBy(v => v.Event.At).ThenBy(v => v.Event.Id).ToList();
    }

    private DataTable SelectedEventParms(string tableName, GetEventParmsMethodArgs query) =>
        EventParmsTable(tableName, SelectParms(TypeFilter(query), query.LatestOnly, query.AsOfDate, query.StartDate, query.EndDate));

    private static IEnumerable<ActivityExecution> WithDescendants(IEnumerable<ActivityExecution> executions) =>
        executions.SelectMany(e => WithDescendants(e.ChildActivityExecutions ?? []).Prepend(e));

    private static DataSet EventParmsSet(List<LoggedValue> values)
    {
        DataTable events = LogTable("Events", ("EventID", typeof(long)), ("InstrumentID", typeof(long)),
            ("ActivityExecutionID", typeof(long)), ("EventName", typeof(string)), ("EventDtm", typeof(DateTimeOffset)));
        foreach (LoggedEvent e in values.Select(v => v.Event).Distinct())
        {
            events.Rows.Add(e.Id, LogId(e.InstrumentID), LogId(e.ActivityExecutionID), e.Name, e.At);
        }
        var set = new DataSet();
        set.Tables.Add(events);
        set.Tables.Add(EventParmsTable("EventParms", values));
        return set;
    }

    private static DataTable EventParmsTable(string name, IEnumerable<LoggedValue> values)
    {
        DataTable table = LogTable(name, ("EventID", typeof(long)), ("InstrumentID", typeof(long)), ("ActivityExecutionID", typeof(long)),
            ("EventName", typeof(string)), ("ParmTimeStamp", typeof(DateTimeOffset)), ("ParmTypeID", typeof(long)),
            ("ParmName", typeof(string)), ("ParameterType", typeof(string)), ("Value", typeof(string)));
        foreach (LoggedValue v in values)
        {
            table.Rows.Add(v.Event.Id, LogId(v.Event.InstrumentID), LogId(v.Event.ActivityExecutionID), v.Event.Name, v.Event.At,
                v.Type.Id, v.Type.Name, v.Type.Type.ToString(), v.Value);
        }
        return table;
    }

    private static DataTable ParmTypesTable(string name, IEnumerable<EventParmType> types)
    {
        DataTable table = LogTable(name, ("ParmTypeID", typeof(long)), ("InstrumentID", typeof(long)), ("EventName", typeof(string)),
            ("ParmName", typeof(string)), ("ParameterType", typeof(string)));
        foreach (EventParmType t in types)
        {
            table.Rows.Add(t.Id, LogId(t.InstrumentID), t.EventName, t.Name, t.Type.ToString());
        }
        return table;
    }

    private DataTable EventParmsSummary(Func<EventParmType, bool> typeFilter)
    {
        ILookup<long, LoggedValue> values = SelectParms(typeFilter, false, DateTimeOffset.MinValue, DateTimeOffset.MinValue, DateTimeOffset.MinValue)
            .ToLookup(v => v.Type.Id);
        DataTable table = ParmTypesTable("EventParmsSummary", _store.Rows<EventParmType>().Where(typeFilter));
        table.Columns.Add("ValueCount", typeof(int));
        table.Columns.Add("LastTimeStamp", typeof(DateTimeOffset));
        table.Columns.Add("MostRecentValue", typeof(string));
        foreach (DataRow row in table.Rows)
        {
            IEnumerable<LoggedValue> typeValues = values[(long)row["ParmTypeID"]];
            row["ValueCount"] = typeValues.Count();
            if (typeValues.LastOrDefault() is LoggedValue last)
            {
                row["LastTimeStamp"] = last.Event.At;
                row["MostRecentValue"] = last.Value;
            }
        }
        return table;
    }

    private void ImportEventParmRows(DataTable table, DSID instrument)
    {
        foreach (IGrouping<object, DataRow> rows in table.Rows.Cast<DataRow>().GroupBy(r => r["EventID"]))
        {
            DataRow first = rows.First();
            DSID eventInstrument = first["InstrumentID"] is long id ? new DSID(id)
                : instrument ?? throw new DSArgumentException("The package has events without an instrument, and the import names none.");
            LogEvent(eventInstrument, first["ActivityExecutionID"] is long execution ? new DSID(execution) : null,
                (string)first["EventName"], (DateTimeOffset)first["ParmTimeStamp"],
                rows.Select(r => ((string)r["ParmName"], Enum.Parse<ParameterType>((string)r["ParameterType"]), r["Value"] as string)));
        }
    }

    private static DataTable LogTable(string name, params (string Name, Type Type)[] columns)
    {
        var table = new DataTable(name);
        foreach (var (column, type) in columns)
        {
            table.Columns.Add(column, type);
        }
        return table;
    }

    private static object LogId(DSID id) => DSID.IsNullOrEmpty(id) ? DBNull.Value : id.IntValue;
}
