// Stand-in for the Data Services server: site lists, sample maps, property sets and the site tables.
//
// SaveSiteList with MergeLocations adds the sent locations the stored list lacks (LocationBase equality).
// GetSiteList ignores an agent filter: site lists keep no owner. SavePropertySet reuses the id of a stored
// set with the same Md5Checksum and ApplicationScope; GetPropertySet finds by id, else by both.
// Sites are the stored ActivityExecutions (Rows<ActivityExecution>) whose Locations hold a LocationSite;
// "under a root" means below it through ParentActivityExecution. The site tables ("Sites") have the columns
// SiteActivityExecutionID (Int64), DBID (Int32), NodeName, LocationName (String), OffsetX, OffsetY (Double,
// DBNull unless a LocationSiteWithOffset), BinaryOffsetX, BinaryOffsetY (String: the 16 hex digits of the
// offset's IEEE 754 bits, DBNull likewise), TrackingID, WaferID, LotID (String, labels of the execution or
// its Item; for GetSites_ByTrackingID those of the execution that matched). GetSiteImages_ByRootActivity-
// ExecutionID ("SiteImages") adds FileID, ThumbnailID (Int64, DBNull without one) and FileExtension
// (String): one row per stored DsFile saved with the site as its execution (SaveFile_v2's activityExecID)
// and not soft-deleted, DsThumbnail by AssociatedFileDSID; SelectedTags match the file's tags (UpdateElementTags).
// GetSites_ByTrackingID filters on the labels and SelectedDbids, and GroupByTool / GroupByWaferLot order
// the rows by DBID / by WaferID and LotID.
// An agent filter on the site tables is ignored.

using System.Data;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public DSID SaveSiteList(SiteList siteList, SessionHandle sessionHandle, MethodArgs args)
    {
        SiteList stored = FindElement<SiteList>(siteList.DSID);
        if (stored?.Locations != null && (args as SaveSiteListMethodArgs)?.MergeLocations == true)
        {
            LocationCollection merged = stored.Locations;
            foreach (LocationBase location in siteList.Locations?.Values.ToList() ?? [])
            {
                if (!merged.Values.Contains(location))
                {
                    merged.Add(location);
                }
            }
            siteList.Locations = merged;
        }
        return SaveElementRow(siteList, sessionHandle, args);
    }

    public SiteList GetSiteList(DSID siteListID, MethodArgs args) => FindElement<SiteList>(siteListID);

    public DSID SaveSampleMap(SampleMap sampleMap, SessionHandle sessionHandle, MethodArgs args) =>
        SaveElementRow(sampleMap, sessionHandle, args);

    public SampleMap GetSampleMap(DSID sampleMapID, MethodArgs args) => FindElement<SampleMap>(sampleMapID);

    public DSID SavePropertySet(PropertySet propertySet, SessionHandle sessionHandle, MethodArgs args)
    {
        if (FindElement<PropertySet>(propertySet.DSID) == null)
        {
            propertySet.DSID = GetPropertySet(null, propertySet.Md5Checksum, propertySet.ApplicationScope, args)?.DSID ?? propertySet.DSID;
        }
        return SaveElementRow(propertySet, sessionHandle, args);
    }

    public PropertySet GetPropertySet(DSID propertySetID, byte[] md5Checksum, SoftwareType softwareType, MethodArgs args) =>
        !DSID.IsNullOrEmpty(propertySetID) ? FindElement<PropertySet>(propertySetID)
        : md5Checksum == null ? null
        : _store.Rows<PropertySet>().Where(p => p.ApplicationScope == softwareType && md5Checksum.SequenceEqual(p.Md5Checksum ?? [])
            && !IsSoftDeletedElement(p.DSID)).FirstOrDefault();

    public DataTable GetSites_ByRootActivityExecutionID(DSID activityExecutionID, MethodArgs args) =>
        SiteTable("Sites", SitesUnder(activityExecutionID).Select(s => (s, s)));

    public DataTable GetSites_ByRootActivityExecutionIDSiteName(DSID activityExecutionID, string locationName, string binaryOffsetX, string binaryOffsetY, MethodArgs args) =>
        SiteTable("Sites", SitesUnder(activityExecutionID).Where(s => SiteMatches(s, locationName, null, null, binaryOffsetX, binaryOffsetY)).Select(s => (s, s)));

    public DataTable GetSiteImages_ByRootActivityExecutionID(DSID activityExecutionID, MethodArgs args)
    {
        var search = args as SiteSearchMethodArgs ?? new SiteSearchMethodArgs();
        List<string> selected = search.SelectedTags ?? [];
        var sites = SitesUnder(activityExecutionID).Where(s =>
            SiteMatches(s, search.LocationName, search.OffsetX, search.OffsetY, search.BinaryOffsetX, search.BinaryOffsetY)
            && (search.SiteActivityExecIDs is not { Count: > 0 } || search.SiteActivityExecIDs.Contains(s.DSID)));
        List<Element> elements = _store.Elements().ToList();

        DataTable table = SiteTable("SiteImages", []);
        table.Columns.Add("FileID", typeof(long));
        table.Columns.Add("ThumbnailID", typeof(long));
        table.Columns.Add("FileExtension", typeof(string));
        foreach (ActivityExecution site in sites)
        {
            foreach (DsFile file in elements.OfType<DsFile>().Where(f => FileLinksOf(f.DSID) is { SoftDeleted: false } links && Same(links.ExecutionID, site.DSID)))
            {
                List<string> tags = TagsOf(file.DSID);
                bool tagged = search.MatchAllTags ? selected.All(t => tags.Contains(t, StringComparer.OrdinalIgnoreCase))
                    : selected.Any(t => tags.Contains(t, StringComparer.OrdinalIgnoreCase));
                if (selected.Count > 0 && tagged == search.InvertTagsFilter)
                {
                    continue;
                }
                DSID thumbnail = elements.OfType<DsThumbnail>().FirstOrDefault(t => t.AssociatedFileDSID == file.DSID)?.DSID;
                DataRow row = AddSiteRow(table, site, site);
                row["FileID"] = file.DSID.IntValue;
                row["ThumbnailID"] = thumbnail?.IntValue ?? (object)DBNull.Value;
                row["FileExtension"] = file.FileExtension;
            }
        }
        return table;
    }

    public DataTable GetSites_ByTrackingID(string trackingID, MethodArgs args)
    {
        var query = args as TrackingIDWorkflowMethodArgs ?? new TrackingIDWorkflowMethodArgs();
        List<ActivityExecution> all = _store.Rows<ActivityExecution>().All();
        var rows = all.Where(e => ExecutionLabel(e, IdentifierType.TrackingID) == trackingID
                && (query.WaferID == null || ExecutionLabel(e, IdentifierType.WaferID) == query.WaferID)
                && (query.LotID == null || ExecutionLabel(e, IdentifierType.LotID) == query.LotID)
                && (query.SelectedDbids is not { Count: > 0 } || query.SelectedDbids.Contains(e.DSID.DBID)))
            .SelectMany(e => ExecutionsBelow(all, e.DSID).Prepend(e).Where(s => SiteOf(s) != null).Select(s => (Site: s, Labelled: e)))
            .DistinctBy(r => r.Site)
            .OrderBy(r => query.GroupByTool ? r.Site.DSID.DBID : 0)
            .ThenBy(r => query.GroupByWaferLot ? ExecutionLabel(r.Labelled, IdentifierType.WaferID) : null)
            .ThenBy(r => query.GroupByWaferLot ? ExecutionLabel(r.Labelled, IdentifierType.LotID) : null);
        return SiteTable("Sites", rows);
    }

    private List<ActivityExecution> SitesUnder(DSID root) =>
        ExecutionsBelow(_store.Rows<ActivityExecution>().All(), root).Where(s => SiteOf(s) != null).ToList();

    private static IEnumerable<ActivityExecution> ExecutionsBelow(List<ActivityExecution> all, DSID parent) =>
        DSID.IsNullOrEmpty(parent) ? []
        : all.Where(e => e.ParentActivityExecution?.DSID == parent).SelectMany(e => ExecutionsBelow(all, e.DSID).Prepend(e));

    private static LocationSite SiteOf(ActivityExecution execution) =>
        execution.Locations?.Values.OfType<LocationSite>().FirstOrDefault();

    private static string ExecutionLabel(ActivityExecution execution, IdentifierType type) =>
        (execution.Labels ?? []).Concat(execution.Item?.Labels ?? []).FirstOrDefault(l => l.TypeID == type)?.Value;

    private static string BinaryOffset(double offset) => BitConverter.DoubleToInt64Bits(offset).ToString("X16");

    private static bool SiteMatches(ActivityExecution site, string name, double? offsetX, double? offsetY, string binaryX, string binaryY)
    {
        LocationSite location = SiteOf(site);
        var withOffset = location as LocationSiteWithOffset;
        bool Offset(double? value, string binary, Func<LocationSiteWithOffset, double> offset) =>
            value == null && binary == null || withOffset != null
            && (value == null || value == offset(withOffset)) && (binary == null || binary == BinaryOffset(offset(withOffset)));
        return (name == null || location.EnumerationName == name)
            && Offset(offsetX, binaryX, l => l.OffsetX) && Offset(offsetY, binaryY, l => l.OffsetY);
    }

    private static DataTable SiteTable(string name, IEnumerable<(ActivityExecution Site, ActivityExecution Labelled)> rows)
    {
        var table = new DataTable(name);
        table.Columns.Add("SiteActivityExecutionID", typeof(long));
        table.Columns.Add("DBID", typeof(int));
        table.Columns.Add("NodeName", typeof(string));
        table.Columns.Add("LocationName", typeof(string));
        table.Columns.Add("OffsetX", typeof(double));
        table.Columns.Add("OffsetY", typeof(double));
        foreach (string column in new[] { "BinaryOffsetX", "BinaryOffsetY", "TrackingID", "WaferID", "LotID" })
        {
            table.Columns.Add(column, typeof(string));
        }
        foreach (var (site, labelled) in rows)
        {
            AddSiteRow(table, site, labelled);
        }
        return table;
    }

    private static DataRow AddSiteRow(DataTable table, ActivityExecution site, ActivityExecution labelled)
    {
        LocationSite location = SiteOf(site);
        var withOffset = location as LocationSiteWithOffset;
        return table.Rows.Add(site.DSID.IntValue, site.DSID.DBID, site.NodeName, location.EnumerationName,
            withOffset?.OffsetX ?? (object)DBNull.Value, withOffset?.OffsetY ?? (object)DBNull.Value,
            withOffset == null ? DBNull.Value : (object)BinaryOffset(withOffset.OffsetX), withOffset == null ? DBNull.Value : (object)BinaryOffset(withOffset.OffsetY),
            ExecutionLabel(labelled, IdentifierType.TrackingID), ExecutionLabel(labelled, IdentifierType.WaferID), ExecutionLabel(labelled, IdentifierType.LotID));
    }
}
