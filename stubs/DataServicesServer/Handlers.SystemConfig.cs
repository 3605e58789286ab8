// Stand-in for the Data Services server: the time-versioned system configuration.
//
// SaveSystemConfig takes the DataContract XML of SystemConfig. Each instrument in it (keyed by InstrumentID,
// ignoring case) has its own scope, a DSID given at its first state; each save starts a state of each of its
// instruments at the newest LastModifiedDateTime among that instrument's items (now when it has none),
// replacing a state of the same scope and start. A state lasts until the next state of its scope.
// SaveSystemConfigResult: InstrumentID is the saved instrument (Rows<Instrument>) with the InstrumentID of the
// last instrument in the config, null when none is saved; RecordCounts counts the states added
// (DatabaseInsert) and replaced (DatabaseUpdate); Errors is empty.
// GetSystemConfig returns, of each scope, the state that covers the date, as a SystemConfig; none, an empty one.
// GetSystemConfigDateRange returns the table "SystemConfigStates", one row per state that overlaps the range:
// ScopeID (Int64), InstrumentID (String), StartDateTime and EndDateTime (DateTimeOffset; DBNull while current),
// Configuration (String, the DataContract XML of the state's SystemConfigInstrument).
// Both read the states of the filter instrument's InstrumentID only, when one is sent, and of scopes of that
// DBID only, when it is not 0.
// DeleteSystemConfigScope deletes the states that start exactly at StartDateTime, within ScopeID when it is sent;
// the state before each then lasts until the next one.

using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record SystemConfigState(DSID ScopeID, DateTimeOffset Start, SystemConfigInstrument Instrument);

public sealed partial class Handlers
{
    public SaveSystemConfigResult SaveSystemConfig(string config, MethodArgs args)
    {
        SystemConfig parsed = ReadDataContract<SystemConfig>(config, "The system configuration is not the DataContract XML of a SystemConfig: ");
        List<SystemConfigInstrument> instruments = parsed.Instruments ?? [];
        if (instruments.Any(i => string.IsNullOrEmpty(i?.InstrumentID)))
        {
            throw new DSArgumentException("Each instrument of a system configuration needs an InstrumentID.");
        }

        var counts = new Dictionary<DataOperationType, int> { [DataOperationType.DatabaseInsert] = 0, [DataOperationType.DatabaseUpdate] = 0 };
        foreach (SystemConfigInstrument instrument in instruments)
        {
            DateTimeOffset start = (instrument.Computers ?? []).SelectMany(c => c.Items ?? [])
                .Select(i => (DateTimeOffset?)i.LastModifiedDateTime).Max() ?? DateTimeOffset.Now;
            counts[SaveSystemConfigState(instrument, start) ? DataOperationType.DatabaseUpdate : DataOperationType.DatabaseInsert]++;
        }
        string lastID = instruments.LastOrDefault()?.InstrumentID;
        return new SaveSystemConfigResult
        {
            InstrumentID = _store.Rows<Instrument>().Where(i => SameText(i.InstrumentID, lastID)).FirstOrDefault()?.DSID,
            Errors = new Dictionary<DsTuple<string, ComputerRole>, DSException>(),
            RecordCounts = counts,
        };
    }

    public SystemConfig GetSystemConfig(DateTimeOffset asOfDate, MethodArgs args)
    {
        var query = args as GetSystemConfigMethodArgs ?? new GetSystemConfigMethodArgs();
        return new SystemConfig
        {
            Instruments = SystemConfigStates(query.Instrument, query.DBID)
                .Where(s => s.State.Start <= asOfDate && (s.End == null || asOfDate < s.End))
                .Select(s => s.State.Instrument).ToList(),
        };
    }

    public DataTable GetSystemConfigDateRange(DateTimeOffset startDtm, DateTimeOffset endDtm, MethodArgs args)
    {
        var query = args as GetSystemConfigDateRangeMethodArgs ?? new GetSystemConfigDateRangeMethodArgs();
        var table = new DataTable("SystemConfigStates");
        table.Columns.Add("ScopeID", typeof(long));
        table.Columns.Add("InstrumentID", typeof(string));
        table.Columns.Add("StartDateTime", typeof(DateTimeOffset));
        table.Columns.Add("EndDateTime", typeof(DateTimeOffset));
        table.Columns.Add("Configuration", typeof(string));
        foreach (var (state, end) in SystemConfigStates(query.Instrument, query.DBID)
            .Where(s => s.State.Start <= endDtm && (s.End == null || startDtm < s.End)))
        {
            table.Rows.Add(state.ScopeID.IntValue, state.Instrument.InstrumentID, state.Start, end ?? (object)DBNull.Value, WriteDataContract(state.Instrument));
        }
        return table;
    }

    public DeleteSystemConfigScopeResult DeleteSystemConfigScope(MethodArgs args)
    {
        var query = args as DeleteSystemConfigScopeMethodArgs ?? new DeleteSystemConfigScopeMethodArgs();
        return new DeleteSystemConfigScopeResult
        {
            RowsAffected = _store.Rows<SystemConfigState>().RemoveAll(s => s.Start == query.StartDateTime
                && (DSID.IsNullOrEmpty(query.ScopeID) || Same(s.ScopeID, query.ScopeID))),
        };
    }

    /// <summary>
    /// Stores the instrument's state starting at <paramref name="start"/> in the instrument's scope, in place of one
    /// with the same start; whether it replaced one.
    /// </summary>
    private bool SaveSystemConfigState(SystemConfigInstrument instrument, DateTimeOffset start)
    {
        var states = _store.Rows<SystemConfigState>();
        DSID scope = states.Where(s => SameText(s.Instrument.InstrumentID, instrument.InstrumentID)).FirstOrDefault()?.ScopeID
            ?? _store.NewDSID();
        bool replaced = states.Where(s => s.ScopeID == scope && s.Start == start).Count > 0;
        states.Replace(s => s.ScopeID == scope && s.Start == start, new SystemConfigState(scope, start, instrument));
        return replaced;
    }

    /// <summary>
    /// The stored states of the instrument and DBID asked for, each with the start of the next state of its scope.
    /// </summary>
    private IEnumerable<(SystemConfigState State, DateTimeOffset? End)> SystemConfigStates(Instrument instrument, int dbid)
    {
        string instrumentID = instrument == null ? null : instrument.InstrumentID ?? FindInstrument(instrument.DSID)?.InstrumentID ?? "";
        return _store.Rows<SystemConfigState>()
            .Where(s => (instrumentID == null || SameText(s.Instrument.InstrumentID, instrumentID)) && (dbid == 0 || s.ScopeID.DBID == dbid))
            .GroupBy(s => s.ScopeID)
            .SelectMany(scope =>
            {
                List<SystemConfigState> ordered = scope.OrderBy(s => s.Start).ToList();
                return ordered.Select((s, n) => (s, n + 1 < ordered.Count ? ordered[n + 1].Start : (DateTimeOffset?)null));
            });
    }
}
