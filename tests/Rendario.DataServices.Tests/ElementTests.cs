/*
 * Saves sample maps, site lists, groups, property sets and other elements through the element
 * methods, links them and reads them back by several routes. Each test creates its own elements,
 * and names carry a Guid or a new element's DSID, so counts stay exact in a database shared by the
 * collection. Some tests also save items, activity executions and files through other method
 * groups, since site tables and source information are read from them.
 */
using System.Data;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class ElementTests(StandInFixture standIn)
{
    private ElementMethods Elements => standIn.Service.ElementMethods;

    /// <summary>
    /// The Guid description keeps each map distinct; saving assigns the DSID the tests link, group
    /// and look up by.
    /// </summary>
    private SampleMap NewSampleMap()
    {
        var map = new SampleMap { Description = Guid.NewGuid().ToString() };
        Elements.SaveSampleMap(map);
        return map;
    }

    /// <summary>
    /// Each site becomes a LocationSiteWithOffset with the same fixed coordinates and offsets 0.5
    /// and -0.25.
    /// </summary>
    private SiteList NewSiteList(params string[] sites)
    {
        var list = new SiteList { Name = Guid.NewGuid().ToString() };
        foreach (string site in sites)
        {
            list.Locations.Add(new LocationSiteWithOffset(1, 2, null, null, null, null, site, 0.5, -0.25));
        }
        Elements.SaveSiteList(list);
        return list;
    }

    [Fact]
    public void Links_are_found_to_from_and_between_elements_and_deleted()
    {
        SampleMap a = NewSampleMap(), b = NewSampleMap(), c = NewSampleMap();
        // The link saved with b first and a second reports a as its AElementID when read from b.
        Elements.SaveElementLink(b, a, ElementLinkType.AIsInputToB);
        Elements.SaveElementLink(c, a, ElementLinkType.AIsInputToB);

        // Both links point at a, so two are found to it.
        Assert.Equal(2, Elements.GetElementLinksToElement(a, ElementLinkType.AIsInputToB).Count);
        Assert.Equal(a.DSID, Assert.Single(Elements.GetElementLinksFromElement(b.DSID, ElementLinkType.AIsInputToB)).AElementID);
        Assert.Single(Elements.GetElementLinks(c, a, ElementLinkType.AIsInputToB));
        // Swapping the two elements finds nothing, so the order of the pair matters.
        Assert.Empty(Elements.GetElementLinks(a, c, ElementLinkType.AIsInputToB));

        Assert.True(Elements.DeleteElementLink(b, a, ElementLinkType.AIsInputToB));
        // The second delete finds no link left and returns false.
        Assert.False(Elements.DeleteElementLink(b, a, ElementLinkType.AIsInputToB));
        // After the delete, a holds one link, whose BElementID is c.
        Assert.Equal(c.DSID, Assert.Single(a.GetLinksTo(ElementLinkType.AIsInputToB)).BElementID);
    }

    [Fact]
    public void Property_types_and_the_properties_of_an_element_are_saved_changed_and_deleted()
    {
        SampleMap map = NewSampleMap();
        // A class name unique to this map keeps the type count below at exactly two.
        string className = "Class" + map.DSID.IntValue;
        var thickness = new ElementPropertyType { IdentifyingName = "Thickness", ClassName = className, DisplayUnits = "nm" };
        var material = new ElementPropertyType { IdentifyingName = "Material", ClassName = className };
        Elements.SaveElementPropertyType(thickness);
        Elements.SaveElementPropertyType(material);
        Assert.Equal("nm", Elements.GetElementPropertyType(thickness.ElementPropertyTypeID).DisplayUnits);
        Assert.Equal(2, Elements.GetElementPropertyTypes().Count(t => t.ClassName == className));

        var properties = new ElementPropertyCollection(className, map.DSID);
        properties.Add("Thickness", "Thickness", 12.5);
        properties.Add("Material", "Material", "Si");
        Elements.SaveElementProperties(properties);
        ElementPropertyCollection read = Elements.GetElementProperties(map);
        Assert.Equal(12.5, read["Thickness"].Value);
        read["Thickness"].Value = 20.0;
        read.Remove(read["Material"]);
        // Saving the changed collection updates Thickness to 20.0 and deletes the removed
        // Material, leaving one property.
        Elements.SaveElementProperties(read);

        ElementProperty kept = Assert.Single(Elements.GetElementProperties(map.DSID));
        Assert.Equal(20.0, kept.Value);
        var catalog = Elements.GetMetadataCustomPropertyInfo((int)thickness.ElementPropertyTypeID.IntValue).MetadataCustomPropertyTypeCollection;
        // The catalog of the Thickness type lists its stored value, 20.0 written as "20".
        Assert.Equal(["20"], Assert.Single(catalog).MetadataCustomPropertyValues);
    }

    [Fact]
    public void Groups_are_saved_read_replaced_and_deleted_softly_then_hard()
    {
        string name = Guid.NewGuid().ToString();
        var owner = new DSID(4242);
        SampleMap first = NewSampleMap(), second = NewSampleMap();
        // Lookups below filter by name and owner DSID, so owner 4243 sees no group.
        DSID id = Elements.SaveElementGroup([first, second], name, owner);

        Assert.Equal(id, Assert.Single(Elements.GetElementGroups(name, false, owner)).DSID);
        Assert.Empty(Elements.GetElementGroups(name, false, new DSID(4243)));
        Assert.Equal(2, Elements.GetElementGroup(id).Count);
        // This overload saves into the existing group and replaces its members with second alone.
        Elements.SaveElementGroup([new ElementGroupElement { DSID = second.DSID }], id, name, owner);
        Assert.Equal(second.DSID, Assert.Single(Elements.GetElementGroupElements(id, false, owner)).DSID);

        // After the soft delete the group is hidden unless the second argument asks for deleted
        // groups.
        Assert.Equal(1, Elements.DeleteElement(id, ElementType.ElementGroup, hardDelete: false));
        Assert.Empty(Elements.GetElementGroups(name, false, owner));
        Assert.Single(Elements.GetElementGroups(name, true, owner));
        // Hard-deleting the soft-deleted group is expected to report 2.
        Assert.Equal(2, Elements.DeleteElement(Elements.GetElementGroups(name, true, owner)[0], ElementType.ElementGroup, true));
        Assert.Equal(1, Elements.DeleteElement(first, ElementType.SampleMap, true));
        Assert.Null(Elements.GetSampleMap(first.DSID));
        // second, the group's last member, is still there after the group was removed.
        Assert.NotNull(Elements.GetSampleMap(second.DSID));
    }

    [Fact]
    public void Site_lists_are_saved_merged_found_from_an_element_and_detached()
    {
        SampleMap map = NewSampleMap();
        SiteList left = NewSiteList("A1", "A2"), right = NewSiteList("B1");
        var more = new SiteList { DSID = right.DSID, Name = right.Name };
        more.Locations.Add(new LocationSiteWithOffset(1, 2, null, null, null, null, "B2", 0.5, -0.25));
        // A list with an existing DSID and mergeLocations true adds B2 to the stored B1 instead of
        // replacing it.
        Elements.SaveSiteList(more, mergeLocations: true);
        Assert.Equal(["B1", "B2"], Elements.GetSiteList(right.DSID).Locations.Values.Select(l => ((LocationSite)l).EnumerationName));

        Elements.SaveElementLink(map, left, ElementLinkType.AIsInputToB);
        Elements.SaveElementLink(map, right, ElementLinkType.AIsInputToB);
        // Both sides are sorted, since only membership is checked and not the order returned.
        Assert.Equal(new[] { left.Name, right.Name }.Order(), Elements.GetSiteListsFromElement(map.DSID, SiteRole.Unknown).Select(s => s.Name).Order());
        Assert.True(Elements.DetachSiteListsFromElement(map));
        // Detaching returned true and removed both links, so none are found.
        Assert.Empty(Elements.GetSiteListsFromElement(map.DSID));
    }

    [Fact]
    public void Sites_under_a_root_execution_and_by_tracking_id_are_tabled()
    {
        var activities = standIn.Service.ActivityMethods;
        string tracking = Guid.NewGuid().ToString();
        var root = new ActivityExecution { NodeName = "root" };
        // The TrackingID label on the root is what GetSites_ByTrackingID matches below.
        root.Labels.Add(new Identifier(IdentifierType.TrackingID, tracking));
        activities.SaveActivityExecution(root);
        foreach (string site in new[] { "S1", "S2" })
        {
            var execution = new ActivityExecution { NodeName = site, ParentActivityExecution = root };
            execution.Locations.Add(new LocationSiteWithOffset(0, 0, null, null, null, null, site, 1.5, 2.5));
            activities.SaveActivityExecution(execution);
            // Each child keeps one file and deletes another, so the image query for S1 shows a
            // deleted file is left out.
            standIn.Service.FileMethods.SaveFile(new DsFile(Guid.NewGuid().ToByteArray(), "tif"), execution);
            var deleted = new DsFile(Guid.NewGuid().ToByteArray(), "tif");
            standIn.Service.FileMethods.SaveFile(deleted, execution);
            standIn.Service.FileMethods.DeleteFile(deleted, false, false);
        }

        DataTable sites = Elements.GetSites_ByRootActivityExecutionID(root.DSID);
        Assert.Equal(["S1", "S2"], sites.Rows.Cast<DataRow>().Select(r => (string)r["LocationName"]));
        // The binary X offset comes back as a string and is passed back unchanged to single out
        // S2.
        string binaryX = (string)sites.Rows[1]["BinaryOffsetX"];
        Assert.Single(Elements.GetSites_ByRootActivityExecutionIDSiteName(root.DSID, "S2", binaryX, null).Rows);
        Assert.Equal(2, Elements.GetSites_ByTrackingID(tracking, null, null, null, false, true).Rows.Count);
        Assert.Single(Elements.GetSiteImages_ByRootActivityExecutionID(root.DSID, "S1", null, null, null, null).Rows);
    }

    [Fact]
    public void Sample_maps_property_sets_by_checksum_and_retention_policies_are_stored()
    {
        SampleMap map = NewSampleMap();
        Assert.Equal(map.Description, Elements.GetSampleMap(map.DSID).Description);

        var set = new PropertySet { ApplicationScope = SoftwareType.UnidentifiedDSClient };
        set.ElementProperties.Add("Voltage", "Voltage", Guid.NewGuid().ToString());
        // This DateTime reads back as text in the form asserted below.
        set.ElementProperties.Add("Measured", "Measured", new DateTime(2002, 3, 4, 15, 30, 0));
        set.ElementProperties.Add("Note", "Note", null);
        Elements.SavePropertySet(set);
        PropertySet stored = Elements.GetPropertySet(set.DSID, null, SoftwareType.Unknown);
        Assert.Equal(set.DSID, stored.DSID);
        Assert.Equal("2002-03-04 15:30:00.00", stored.ElementProperties["Measured"].Value);
        // Lookup by checksum is scoped by software type: the scope used to save it finds it,
        // Unknown does not.
        Assert.Equal(set.DSID, PropertySet.GetPropertySet(set.Md5Checksum, SoftwareType.UnidentifiedDSClient).DSID);
        Assert.Null(PropertySet.GetPropertySet(set.Md5Checksum, SoftwareType.Unknown));

        var policy = new RetentionPolicy(30, 90);
        DSID first = Elements.SaveRetentionPolicy(policy);
        // Equal settings saved again return the same DSID; different settings get a new one.
        Assert.Equal(first, Elements.SaveRetentionPolicy(policy));
        Assert.NotEqual(first, Elements.SaveRetentionPolicy(new RetentionPolicy(7)));
    }

    [Fact]
    public void Display_properties_comments_identifiers_source_and_custom_sections_are_kept_per_element()
    {
        // GetSourceInformation reports this session's user as AgentUserName, so the session must
        // begin before the site list is saved.
        DSInstance.BeginSession("element-tests", "Engineer");
        SiteList list = NewSiteList();
        const string sections = "<Display><CustomSection scope=\"RendarioWaferLamellaWorkflow\"><RendarioWorkflow Version=\"1.0.1.0\">"
            + "<Labels><Label Type=\"WaferID\" Value=\"W7\" /></Labels></RendarioWorkflow></CustomSection>"
            + "<CustomSection scope=\"Other\"><Note /></CustomSection></Display>";
        Elements.SaveElementDisplayProperties(list.DSID, sections, null);
        Elements.SaveComment(list.DSID, "checked");
        Assert.Equal(sections, Elements.GetElementDisplayProperties(list.DSID, null));

        // The workflow scope parses into a typed section with its WaferID label; any other scope
        // becomes a GenericCustomSection keeping its ScopeName.
        ElementCustomSections read = Elements.GetElementCustomSections(list.DSID);
        Assert.Equal("W7", Assert.IsType<WaferLamellaWorkflowCustomSection>(read[0]).WaferID);
        Assert.Equal("Other", Assert.IsType<GenericCustomSection>(read[1]).ScopeName);
        Assert.Equal("element-tests", Assert.Single(Elements.GetSourceInformation(list.DSID).Rows.Cast<DataRow>())["AgentUserName"]);
        var (item, execution, file) = (new Item(), new ActivityExecution(), new DsFile(Guid.NewGuid().ToByteArray(), "tif"));
        standIn.Service.ItemMethods.SaveItem(item);
        standIn.Service.ActivityMethods.SaveActivityExecution(execution);
        standIn.Service.FileMethods.SaveFile(file);
        // Items, activity executions and files each give one source row, as the site list does.
        Assert.All(new[] { item.DSID, execution.DSID, file.DSID }, id => Assert.Single(Elements.GetSourceInformation(id).Rows));

        var labelled = new SiteList { Name = "labelled" };
        labelled.Labels.Add(new Identifier(IdentifierType.LotID, "L9"));
        Elements.SaveSiteList(labelled);
        // Labels on an element are stored and returned as identifiers.
        Assert.Equal("L9", Assert.Single(Elements.GetIdentifiers(labelled.DSID)).Value);
    }

    [Fact]
    public void Tags_of_elements_are_replaced_and_listed_as_catalog_and_used()
    {
        SampleMap a = NewSampleMap(), b = NewSampleMap();
        // The DSID suffix keeps these tag names unique in the shared catalog.
        string old = "old" + a.DSID.IntValue, kept = "kept" + a.DSID.IntValue, next = "next" + a.DSID.IntValue;
        Elements.SaveTags(a.DSID, Tags(old, kept));
        Elements.SaveTags(b.DSID, Tags(kept));
        // Saving a's tags again replaces its whole set, so old and kept leave a.
        Elements.SaveTags(a.DSID, Tags(next));

        Assert.Equal([next], Elements.GetTags(a.DSID).Tags);
        // The catalog keeps a tag no element uses any more, while the used list drops it; kept
        // stays used through b.
        Assert.Contains(old, Elements.GetAllTags().Tags);
        Assert.DoesNotContain(old, Elements.GetUsedTags().Tags);
        Assert.Contains(kept, Elements.GetUsedTags().Tags);
    }

    [Fact]
    public void Argument_checks_of_links_properties_comments_and_deletes()
    {
        SampleMap map = NewSampleMap();
        // Two properties share the name "Same", which SaveElementProperties refuses.
        var duplicated = new ElementPropertyCollection("C", map.DSID);
        duplicated.Add("Same", 1);
        duplicated.Add("Same", 2);

        Assert.Throws<DSArgumentException>(() => Elements.SaveElementLink(null, map, ElementLinkType.AIsInputToB));
        Assert.Throws<DSArgumentException>(() => Elements.GetElementLinks(DSID.Empty, null, ElementLinkType.AIsInputToB));
        Assert.Throws<DSArgumentException>(() => Elements.SaveElementProperties(duplicated));
        Assert.Throws<DSArgumentException>(() => Elements.SaveComment(DSID.Empty, "x"));
        Assert.Throws<DSArgumentException>(() => Elements.DeleteElement(new SampleMap(), ElementType.SampleMap, true));
        // The refused save stored no properties for the map.
        Assert.Empty(Elements.GetElementProperties(map.DSID));
    }

    /// <summary>
    /// Collects the names into a TagCollection for SaveTags.
    /// </summary>
    private static TagCollection Tags(params string[] names)
    {
        var tags = new TagCollection();
        foreach (string name in names)
        {
            tags.Add(name);
        }
        return tags;
    }
}
