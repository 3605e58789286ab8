// Stand-in for the Data Services server: links, property types and properties, groups, deletes, retention
// policies, display properties, comments, tags and other per-element information.
//
// Saves of a kind of row keep the id that was sent when a row of that kind has it, else give a new one.
// GetElementLinks reads its two ids as the contract names them: aElementID first, bElementID second.
// A property saved with DisplayName "" and Value "" is deleted (the library sends deleted names so).
// A soft delete marks the id (SoftDeletedElement) and reads leave it out; a hard delete removes the row (a group
// with its members). Deletes serve SiteList, SampleMap, PropertySet, ElementGroup and Comment.
// GetMetadataCustomPropertyInfo lists the stored element property types: MetadataCustomPropertyID is the
// type's id, Name its IdentifyingName, Scope its ClassName, Values the distinct values of the stored
// element properties of that name and class.
// GetSourceInformation returns the table "SourceInformation": DBID (Int32), ElementID (Int64), CreatedDtm
// (DateTimeOffset), SessionID (Int64), ComputerName, SoftwareType, AgentUserName, EntryAssemblyName
// (String, DBNull when unknown); one row per element saved here under a session, from its first such save.
// GetElementCustomSections returns the <CustomSection scope="..."> elements of the element's display
// properties XML and of the MetadataXML of a stored DsMetadata with that id, as GenericCustomSection.
// GetAllTags is every tag ever saved; GetUsedTags the tags some element has now.

using System.Data;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredElementProperty(DSID ElementID, ElementProperty Property);
public sealed record StoredGroupMember(DSID GroupID, ElementGroupElement Member);
public sealed record SoftDeletedElement(DSID ElementID);
public sealed record StoredDisplayProperties(DSID ElementID, string Xml);
public sealed record StoredComment(DSID CommentID, DSID ElementID, string Text);
public sealed record StoredTag(string Name);
public sealed record StoredElementTag(DSID ElementID, string Tag);
public sealed record StoredElementSource(DSID ElementID, long SessionID, string EntryAssemblyName, DateTimeOffset CreatedDtm);

public sealed partial class Handlers
{
    public void SaveElementLink(DSID bElementID, DSID aElementID, ElementLinkType linkType, SessionHandle sessionHandle, MethodArgs args)
    {
        var link = new ElementLink { AElementID = aElementID, BElementID = bElementID, LinkType = linkType };
        _store.Rows<ElementLink>().Replace(l => SameLink(l, bElementID, aElementID, linkType), link);
    }

    public List<ElementLink> GetElementLinks(DSID aElementID, DSID bElementID, ElementLinkType linkType, MethodArgs args) =>
        _store.Rows<ElementLink>().Where(l => l.LinkType == linkType
            && (DSID.IsNullOrEmpty(aElementID) || l.AElementID == aElementID)
            && (DSID.IsNullOrEmpty(bElementID) || l.BElementID == bElementID));

    public bool DeleteElementLink(DSID bElementID, DSID aElementID, ElementLinkType linkType, SessionHandle sessionHandle, MethodArgs args) =>
        _store.Rows<ElementLink>().RemoveAll(l => SameLink(l, bElementID, aElementID, linkType)) > 0;

    private static bool SameLink(ElementLink l, DSID b, DSID a, ElementLinkType type) =>
        l.BElementID == b && l.AElementID == a && l.LinkType == type;

    public DSID SaveElementPropertyType(ElementPropertyType elementPropertyType, SessionHandle sessionHandle, MethodArgs args) =>
        UpsertRow(elementPropertyType, t => t.ElementPropertyTypeID, (t, id) => t.ElementPropertyTypeID = id);

    public ElementPropertyType GetElementPropertyType(DSID elementPropertyTypeID, MethodArgs args) =>
        _store.Rows<ElementPropertyType>().Where(t => t.ElementPropertyTypeID == elementPropertyTypeID).FirstOrDefault();

    public List<ElementPropertyType> GetElementPropertyTypes(MethodArgs args) => _store.Rows<ElementPropertyType>().All();

    public MetadataCustomPropertyList GetMetadataCustomPropertyInfo(int? propertyTypeId, MethodArgs args)
    {
        var list = new MetadataCustomPropertyList();
        MethodInfo add = typeof(MetadataCustomPropertyList).GetMethod("Add", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (ElementPropertyType type in GetElementPropertyTypes(args).Where(t => propertyTypeId == null || t.ElementPropertyTypeID.IntValue == propertyTypeId))
        {
            add.Invoke(list, [new MetadataCustomPropertyType
            {
                MetadataCustomPropertyID = (int)type.ElementPropertyTypeID.IntValue,
                MetadataCustomPropertyName = type.IdentifyingName,
                MetadataCustomPropertyScope = type.ClassName,
                MetadataCustomPropertyValues = _store.Rows<StoredElementProperty>()
                    .Where(p => p.Property.PropertyName == type.IdentifyingName && p.Property.ContainingClass == type.ClassName)
                    .Select(p => Convert.ToString(p.Property.Value)).Distinct().ToList(),
            }]);
        }
        return list;
    }

    public void SaveElementProperties(ElementPropertyCollection properties, MethodArgs args)
    {
        bool addNewDataOnly = (args as SaveElementPropertiesMethodArgs)?.AddNewDataOnly == true;
        var rows = _store.Rows<StoredElementProperty>();
        foreach (ElementProperty property in (IEnumerable<ElementProperty>)properties)
        {
            bool Match(StoredElementProperty p) => p.ElementID == properties.ElementID && p.Property.PropertyName == property.PropertyName;
            if (property.DisplayName == "" && Equals(property.Value, ""))
            {
                rows.RemoveAll(Match);
            }
            else if (!addNewDataOnly || rows.Where(Match).Count == 0)
            {
                rows.Replace(Match, new StoredElementProperty(properties.ElementID, property));
            }
        }
    }

    public ElementPropertyCollection GetElementProperties(DSID elementID, MethodArgs args)
    {
        var collection = new ElementPropertyCollection(null, elementID);
        foreach (StoredElementProperty stored in _store.Rows<StoredElementProperty>().Where(p => p.ElementID == elementID))
        {
            collection.Add(stored.Property);
        }
        return collection;
    }

    public List<ElementGroup> GetElementGroups(bool includeSoftDeleted, MethodArgs args)
    {
        string name = (args as ElementGroupMethodArgs)?.Name;
        return _store.Rows<ElementGroup>().Where(g => (name == null || g.Name == name)
            && GroupVisibleTo(g, args) && (includeSoftDeleted || !IsSoftDeletedElement(g.DSID)));
    }

    public DSID SaveElementGroup(List<ElementGroupElement> elementGroupElements, DSID elementGroupID, SessionHandle sessionHandle, MethodArgs args)
    {
        var groupArgs = args as ElementGroupMethodArgs ?? new ElementGroupMethodArgs();
        ElementGroup stored = FindElement<ElementGroup>(elementGroupID);
        if (stored == null && !DSID.IsNullOrEmpty(elementGroupID))
        {
            throw new DSDataNotFoundException($"No element group {elementGroupID}.");
        }
        var group = new ElementGroup
        {
            DSID = elementGroupID,
            Name = groupArgs.Name ?? stored?.Name,
            OwnerAgentID = groupArgs.OwnerAgentID ?? stored?.OwnerAgentID,
        };
        DSID id = SaveElementRow(group, sessionHandle, args);
        _store.Rows<StoredGroupMember>().RemoveAll(m => m.GroupID == id);
        _store.Rows<StoredGroupMember>().AddRange((elementGroupElements ?? []).Select(m => new StoredGroupMember(id, m)));
        return id;
    }

    public ElementGroup GetElementGroup(DSID elementGroupID, MethodArgs args)
    {
        ElementGroup group = FindElement<ElementGroup>(elementGroupID);
        return group != null && GroupVisibleTo(group, args) ? group : null;
    }

    public List<ElementGroupElement> GetElementGroupElements(DSID elementGroupID, bool includeSoftDeleted, MethodArgs args) =>
        _store.Rows<StoredGroupMember>().Where(m => m.GroupID == elementGroupID && (includeSoftDeleted || !IsSoftDeletedElement(m.Member.DSID)))
            .Select(m => m.Member).ToList();

    private static bool GroupVisibleTo(ElementGroup group, MethodArgs args) =>
        args?.FilterByAgentID is not long agent || group.IsPublic || DSID.IsNullOrEmpty(group.OwnerAgentID) || group.OwnerAgentID.IntValue == agent;

    private int DeleteSiteList(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        DeleteElementRows(_store.Rows<SiteList>(), s => s.DSID == elementID, elementID, hardDelete);

    private int DeleteSampleMap(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        DeleteElementRows(_store.Rows<SampleMap>(), s => s.DSID == elementID, elementID, hardDelete);

    private int DeletePropertySet(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        DeleteElementRows(_store.Rows<PropertySet>(), s => s.DSID == elementID, elementID, hardDelete);

    private int DeleteComment(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) =>
        DeleteElementRows(_store.Rows<StoredComment>(), c => c.CommentID == elementID, elementID, hardDelete);

    private int DeleteElementGroup(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        int removed = DeleteElementRows(_store.Rows<ElementGroup>(), g => g.DSID == elementID, elementID, hardDelete);
        return removed + (hardDelete ? _store.Rows<StoredGroupMember>().RemoveAll(m => m.GroupID == elementID) : 0);
    }

    private int DeleteElementRows<T>(Table<T> table, Predicate<T> match, DSID elementID, bool hardDelete)
    {
        if (hardDelete)
        {
            _store.Rows<SoftDeletedElement>().RemoveAll(s => s.ElementID == elementID);
            return table.RemoveAll(match);
        }
        int count = table.Where(r => match(r)).Count;
        if (count > 0)
        {
            _store.Rows<SoftDeletedElement>().Replace(s => s.ElementID == elementID, new SoftDeletedElement(elementID));
        }
        return count;
    }

    private bool IsSoftDeletedElement(DSID elementID) => _store.Rows<SoftDeletedElement>().Where(s => s.ElementID == elementID).Count > 0;

    public DSID SaveRetentionPolicy(RetentionPolicy retentionPolicy, MethodArgs args) =>
        UpsertRow(retentionPolicy, p => p.RetentionPolicyID, (p, id) => p.RetentionPolicyID = id);

    public string GetElementDisplayProperties(DSID elementID, MethodArgs args) =>
        _store.Rows<StoredDisplayProperties>().Where(d => d.ElementID == elementID).FirstOrDefault()?.Xml;

    public void SaveElementDisplayProperties(DSID elementID, string displayPropertiesXML, MethodArgs args) =>
        _store.Rows<StoredDisplayProperties>().Replace(d => d.ElementID == elementID, new StoredDisplayProperties(elementID, displayPropertiesXML));

    public DSID SaveComment(DSID elementID, string comment, SessionHandle sessionHandle, MethodArgs args)
    {
        DSID id = _store.NewDSID();
        _store.Rows<StoredComment>().Add(new StoredComment(id, elementID, comment));
        RecordSource(id, sessionHandle, args);
        return id;
    }

    public TagCollection GetAllTags(MethodArgs args) => TagCollectionOf(_store.Rows<StoredTag>().All().Select(t => t.Name));

    public TagCollection GetUsedTags(MethodArgs args) =>
        TagCollectionOf(_store.Rows<StoredElementTag>().All().Select(t => t.Tag).Distinct(StringComparer.OrdinalIgnoreCase));

    public TagCollection GetTags(DSID elementID, MethodArgs args) => TagCollectionOf(TagsOf(elementID));

    public void UpdateElementTags(DSID elementID, TagCollection tags, SessionHandle sessionHandle, MethodArgs args)
    {
        List<string> names = tags?.Tags.ToList() ?? [];
        _store.Rows<StoredElementTag>().RemoveAll(t => t.ElementID == elementID);
        _store.Rows<StoredElementTag>().AddRange(names.Select(n => new StoredElementTag(elementID, n)));
        foreach (string name in names)
        {
            _store.Rows<StoredTag>().Replace(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase), new StoredTag(name));
        }
    }

    private List<string> TagsOf(DSID elementID) =>
        _store.Rows<StoredElementTag>().Where(t => t.ElementID == elementID).Select(t => t.Tag).ToList();

    private static TagCollection TagCollectionOf(IEnumerable<string> names)
    {
        var tags = new TagCollection();
        foreach (string name in names)
        {
            tags.Add(name);
        }
        return tags;
    }

    public DataTable GetSourceInformation(DSID elementID, MethodArgs args)
    {
        var table = new DataTable("SourceInformation");
        table.Columns.Add("DBID", typeof(int));
        table.Columns.Add("ElementID", typeof(long));
        table.Columns.Add("CreatedDtm", typeof(DateTimeOffset));
        table.Columns.Add("SessionID", typeof(long));
        foreach (string column in new[] { "ComputerName", "SoftwareType", "AgentUserName", "EntryAssemblyName" })
        {
            table.Columns.Add(column, typeof(string));
        }
        foreach (StoredElementSource source in _store.Rows<StoredElementSource>().Where(s => s.ElementID == elementID))
        {
            Session session = _store.Rows<StoredSession>().Where(s => s.Id == source.SessionID).FirstOrDefault()?.Session;
            table.Rows.Add(source.ElementID.DBID, source.ElementID.IntValue, source.CreatedDtm, source.SessionID,
                (object)session?.ComputerNetworkName ?? DBNull.Value, (object)session?.SoftwareType ?? DBNull.Value,
                (object)session?.AgentUserName ?? DBNull.Value, (object)source.EntryAssemblyName ?? DBNull.Value);
        }
        return table;
    }

    public List<GenericCustomSection> GetElementCustomSections(DSID dsid, MethodArgs args)
    {
        var xmls = _store.Elements().OfType<DsMetadata>().Where(m => m.DSID == dsid).Select(m => m.MetadataXML)
            .Prepend(GetElementDisplayProperties(dsid, args));
        return xmls.Select(ParseOrNull).Where(x => x != null)
            .SelectMany(x => x.DescendantsAndSelf("CustomSection"))
            .Select(section => new GenericCustomSection { ElementID = dsid, ScopeName = (string)section.Attribute("scope"), Xml = section })
            .ToList();
    }

    private static XElement ParseOrNull(string xml)
    {
        try
        {
            return string.IsNullOrWhiteSpace(xml) ? null : XElement.Parse(xml);
        }
        catch (XmlException)
        {
            return null;
        }
    }

    private T FindElement<T>(DSID id) where T : Element =>
        DSID.IsNullOrEmpty(id) ? null : _store.Rows<T>().Where(e => e.DSID == id && !IsSoftDeletedElement(e.DSID)).FirstOrDefault();

    private DSID SaveElementRow<T>(T element, SessionHandle sessionHandle, MethodArgs args) where T : Element
    {
        bool isNew = FindElement<T>(element.DSID) == null;
        DSID id = UpsertRow(element, e => e.DSID, (e, dsid) => e.DSID = dsid);
        if (isNew)
        {
            RecordSource(id, sessionHandle, args);
        }
        return id;
    }

    private DSID UpsertRow<T>(T row, Func<T, DSID> idOf, Action<T, DSID> setID)
    {
        DSID sent = idOf(row);
        DSID id = DSID.IsNullOrEmpty(sent) ? null : _store.Rows<T>().Where(r => idOf(r) == sent).Select(idOf).FirstOrDefault();
        id ??= _store.NewDSID(sent);
        setID(row, id);
        _store.Rows<T>().Replace(r => idOf(r) == id, row);
        return id;
    }

    private void RecordSource(DSID elementID, SessionHandle sessionHandle, MethodArgs args)
    {
        if (sessionHandle != null && SourceOf(elementID) == null)
        {
            string entryAssembly = args?.EntryAssemblyName ?? sessionHandle.EntryAssemblyName;
            _store.Rows<StoredElementSource>().Add(new StoredElementSource(elementID, sessionHandle.Value, entryAssembly, DateTimeOffset.Now));
        }
    }
}
