// Stand-in for the Data Services server: instruments and their event configuration.
//
// Instruments are kept as Rows<Instrument>; a save matches a stored one by DSID, else by InstrumentID (ignoring
// case), and replaces it. An instrument is active as its IsActive says. The string filters of GetInstruments
// ignore case; CustomerInstrumentID is compared with InstrumentID. Lists are in the order of the DSIDs.
// The instrument configuration XML (the stand-in's format):
//   <InstrumentConfig InstrumentID="the InstrumentID of a saved instrument">
//     <EventType Name="VacuumChanged" DisplayName="Vacuum changed">
//       <PropertyType Name="Pressure" DisplayName="Pressure" Type="Float" DisplayUnits="mbar" StorageUnits="Pa" />
//     </EventType>
//   </InstrumentConfig>
// (Type is a ParameterType name; only the Name attributes are required.) Every save keeps a new version as a
// Rows<InstrumentEventConfigResult>, with the XML as sent in EventsAndParametersXml; reads return the latest
// version, null when there is none. An instrument with a version is configured for event logging.
// SaveInstrumentConfig returns the instrument's DSID as text. SaveInstrumentEventType_v2 adds the event type to
// the latest XML, replacing one of the same Name, and keeps that as a new version.

using System.Xml;
using System.Xml.Linq;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public DSID SaveInstrument(Instrument instrument, SessionHandle sessionHandle, MethodArgs args)
    {
        if (instrument == null)
        {
            throw new DSArgumentException("SaveInstrument needs an instrument.");
        }
        return SaveSystemElement(instrument, i => SameText(i.InstrumentID, instrument.InstrumentID), sessionHandle, args);
    }

    public bool UpdateInstrument(DSID instrumentID, MethodArgs args)
    {
        Instrument instrument = FindInstrument(instrumentID);
        if (instrument != null && (args as UpdateInstrumentMethodArgs)?.IsActive is bool isActive)
        {
            instrument.IsActive = isActive;
        }
        return instrument != null;
    }

    public List<Instrument> GetInstruments(bool configuredForEventLogging, MethodArgs args)
    {
        var query = args as GetInstrumentsMethodArgs ?? new GetInstrumentsMethodArgs();
        List<DSID> configured = _store.Rows<InstrumentEventConfigResult>().All().Select(c => c.InstrumentID).ToList();
        return _store.Rows<Instrument>().Where(i =>
            (!configuredForEventLogging || configured.Contains(i.DSID))
            && (query.IncludeInactive || i.IsActive)
            && TextFilterMatches(query.CommercialIDDescription, i.CommercialIDDescription)
            && TextFilterMatches(query.InstrumentClass, i.InstrumentClass)
            && TextFilterMatches(query.InstrumentModel, i.InstrumentModel)
            && TextFilterMatches(query.CustomerInstrumentID, i.InstrumentID)
            && TextFilterMatches(query.ConfigurationName, i.ConfigurationName)).OrderBy(i => i.DSID.IntValue).ToList();
    }

    public string SaveInstrumentConfig(string config, MethodArgs args) =>
        SaveInstrumentConfigWithResult(config, args).InstrumentID.ToString();

    public InstrumentEventConfigResult SaveInstrumentConfigWithResult(string config, MethodArgs args)
    {
        XElement root;
        try
        {
            root = XElement.Parse(config ?? "");
        }
        catch (XmlException e)
        {
            throw new DSArgumentException("The instrument configuration is not well-formed XML: " + e.Message);
        }
        string instrumentID = (string)root.Attribute("InstrumentID");
        if (root.Name != "InstrumentConfig" || string.IsNullOrEmpty(instrumentID)
            || root.Descendants().Any(e => string.IsNullOrEmpty((string)e.Attribute("Name"))))
        {
            throw new DSArgumentException("An instrument configuration is <InstrumentConfig InstrumentID=\"...\"> holding <EventType Name=\"...\"> elements, each holding <PropertyType Name=\"...\"> elements.");
        }
        Instrument instrument = _store.Rows<Instrument>().Where(i => SameText(i.InstrumentID, instrumentID)).FirstOrDefault()
            ?? throw new DSDataNotFoundException($"No instrument {instrumentID} has been saved.");
        return AddInstrumentConfig(instrument, config);
    }

    public void SaveInstrumentEventType_v2(DSID instrumentID, InstrumentEventType instrumentEventType, MethodArgs args)
    {
        Instrument instrument = FindInstrument(instrumentID)
            ?? throw new DSDataNotFoundException($"No instrument {instrumentID} has been saved.");
        if (string.IsNullOrEmpty(instrumentEventType?.Name))
        {
            throw new DSArgumentException("An event type needs a name.");
        }
        string latest = GetInstrumentConfig(instrumentID, args);
        XElement root = latest == null
            ? new XElement("InstrumentConfig", new XAttribute("InstrumentID", instrument.InstrumentID ?? ""))
            : XElement.Parse(latest);
        root.Elements("EventType").Where(e => (string)e.Attribute("Name") == instrumentEventType.Name).Remove();
        root.Add(new XElement("EventType",
            OptionalAttribute("Name", instrumentEventType.Name),
            OptionalAttribute("DisplayName", instrumentEventType.DisplayName),
            instrumentEventType.EventPropertyTypes?.Select(p => new XElement("PropertyType",
                OptionalAttribute("Name", p.Name),
                OptionalAttribute("DisplayName", p.DisplayName),
                OptionalAttribute("Type", p.Type),
                OptionalAttribute("DisplayUnits", p.DisplayUnits),
                OptionalAttribute("StorageUnits", p.StorageUnits)))));
        AddInstrumentConfig(instrument, root.ToString());
    }

    public string GetInstrumentConfig(DSID instrumentID, MethodArgs args) =>
        GetInstrumentEventConfig(instrumentID, args)?.EventsAndParametersXml;

    public InstrumentEventConfigResult GetInstrumentEventConfig(DSID instrumentID, MethodArgs args)
    {
        DSID id = FindInstrument(instrumentID)?.DSID;
        return _store.Rows<InstrumentEventConfigResult>().Where(c => c.InstrumentID == id).LastOrDefault();
    }

    private int DeleteInstrument(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        DSID id = FindInstrument(elementID)?.DSID;
        return _store.Rows<InstrumentEventConfigResult>().RemoveAll(c => c.InstrumentID == id)
            + _store.Rows<Instrument>().RemoveAll(i => i.DSID == id);
    }

    private InstrumentEventConfigResult AddInstrumentConfig(Instrument instrument, string xml)
    {
        var result = new InstrumentEventConfigResult
        {
            EventsAndParametersXml = xml,
            InstrumentID = instrument.DSID,
            InstrumentEventConfigID = _store.NewDSID(),
            ConfigDateTime = DateTimeOffset.Now,
        };
        _store.Rows<InstrumentEventConfigResult>().Add(result);
        return result;
    }

    private Instrument FindInstrument(DSID instrumentID) =>
        _store.Rows<Instrument>().Where(i => Same(i.DSID, instrumentID)).FirstOrDefault();

    /// <summary>
    /// Saves <paramref name="row"/> in place of the stored row with its DSID, else of the one that
    /// <paramref name="sameKey"/> picks, else as a new row, and records its source; returns its DSID.
    /// </summary>
    private DSID SaveSystemElement<T>(T row, Func<T, bool> sameKey, SessionHandle sessionHandle, MethodArgs args) where T : Element
    {
        T stored = _store.Rows<T>().Where(r => Same(r.DSID, row.DSID)).FirstOrDefault()
            ?? _store.Rows<T>().Where(sameKey).FirstOrDefault();
        row.DSID = stored?.DSID ?? _store.NewDSID(row.DSID);
        _store.Rows<T>().Replace(r => r.DSID == row.DSID, row);
        RecordSource(row.DSID, sessionHandle, args);
        return row.DSID;
    }

    private static bool SameText(string stored, string sent) =>
        !string.IsNullOrEmpty(sent) && string.Equals(stored, sent, StringComparison.OrdinalIgnoreCase);

    private static bool TextFilterMatches(string filter, string value) =>
        string.IsNullOrEmpty(filter) || SameText(value, filter);

    private static XAttribute OptionalAttribute(string name, object value) =>
        value == null ? null : new XAttribute(name, value);
}
