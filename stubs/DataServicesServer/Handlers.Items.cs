// Stand-in for the Data Services server: items and containers.
//
// Items are the library's Item in Rows<Item>. A save replaces the stored item with the same DSID (a
// Guid-only DSID finds the item saved with that Guid) or adds it with a new id; the execution it was
// saved with is kept in Rows<StoredItemExecution>. Reads that find nothing answer null; a label matches
// when its TypeID and Value are equal.
// Containment is Rows<StoredItemPlacement>, one place per item. MoveItem with a from-item must name the
// item's stored place (else DSInvalidStateException); without a to-item it takes the item out. A
// container holds its items at locators of one kind that ItemDictionary keys (Indexed, Enumerated, XY,
// RowColumn), one item per key; an XY key is the Point of the coordinates cut to int. GetLocators_v2
// answers the container item's own Locations. Deleting an item deletes its places and those of its
// contents.

using System.Drawing;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredItemExecution(DSID ItemID, DSID ActivityExecutionID);

public sealed record StoredItemPlacement(DSID ItemID, DSID ContainerID, LocationBase Locator);

public sealed partial class Handlers
{
    public DSID SaveItem(Item item, SessionHandle sessionHandle, MethodArgs args)
    {
        if (item == null)
        {
            throw new DSArgumentException("SaveItem needs an item.");
        }
        item.DSID = FindItem(item.DSID)?.DSID ?? _store.NewDSID(item.DSID);
        _store.Rows<Item>().Replace(i => i.DSID == item.DSID, item);
        if (args is SaveItemMethodArgs { ActivityExecutionID: DSID executionID } && !DSID.IsNullOrEmpty(executionID))
        {
            var link = new StoredItemExecution(item.DSID, executionID);
            _store.Rows<StoredItemExecution>().Replace(l => l == link, link);
        }
        RecordSource(item.DSID, sessionHandle, args);
        return item.DSID;
    }

    public Item GetItem(DSID itemID, MethodArgs args) => FindItem(itemID);

    public Item GetItem_ByLabels(List<Identifier> labels, MethodArgs args) =>
        labels is not { Count: > 0 } ? null : _store.Rows<Item>().Where(i => labels.All(l => Ids.HasLabel(i, l))).FirstOrDefault();

    public Item GetItem_ByIdentifer(Identifier id, MethodArgs args) =>
        _store.Rows<Item>().Where(i => Ids.HasLabel(i, id)).FirstOrDefault();

    public Item GetItem_ByIdentiferAndItemType(Identifier id, ItemType type, MethodArgs args) =>
        _store.Rows<Item>().Where(i => i.Type == type && Ids.HasLabel(i, id)).FirstOrDefault();

    private int DeleteItem(DSID elementID, bool hardDelete, DeleteElementMethodArgs args)
    {
        Item item = FindItem(elementID);
        if (item == null)
        {
            return 0;
        }
        _store.Rows<StoredItemPlacement>().RemoveAll(p => p.ItemID == item.DSID || p.ContainerID == item.DSID);
        _store.Rows<StoredItemExecution>().RemoveAll(e => e.ItemID == item.DSID);
        return _store.Rows<Item>().RemoveAll(i => i.DSID == item.DSID);
    }

    public void MoveItem(DSID itemID, DSID fromItemID, LocationBase fromLocation, DSID toItemID, LocationBase toLocation, SessionHandle sessionHandle, MethodArgs args)
    {
        Item item = ExistingItem(itemID);
        var places = _store.Rows<StoredItemPlacement>();
        StoredItemPlacement place = places.Where(p => p.ItemID == item.DSID).FirstOrDefault();
        if (!DSID.IsNullOrEmpty(fromItemID))
        {
            Item from = ExistingItem(fromItemID);
            if (place == null || place.ContainerID != from.DSID || !ContentsKey(place.Locator).Equals(ContentsKey(fromLocation)))
            {
                throw new DSInvalidStateException($"Item {item.DSID} is not at that place in item {from.DSID}.");
            }
        }
        if (DSID.IsNullOrEmpty(toItemID))
        {
            places.RemoveAll(p => p.ItemID == item.DSID);
            return;
        }

        Item to = ExistingItem(toItemID);
        var key = ContentsKey(toLocation);
        if (key.Key == null)
        {
            throw new DSArgumentException("Items are placed at an Indexed, Enumerated, XY or RowColumn locator.");
        }
        foreach (StoredItemPlacement other in places.Where(p => p.ContainerID == to.DSID && p.ItemID != item.DSID))
        {
            var otherKey = ContentsKey(other.Locator);
            if (otherKey.Type != key.Type)
            {
                throw new DSArgumentException($"Item {to.DSID} holds its items at {otherKey.Type} locators.");
            }
            if (otherKey.Equals(key))
            {
                throw new DSConstraintViolationException($"Item {other.ItemID} is already at that locator of item {to.DSID}.");
            }
        }
        places.Replace(p => p.ItemID == item.DSID, new StoredItemPlacement(item.DSID, to.DSID, toLocation));
    }

    public ItemDictionary GetItemContents(Item item, MethodArgs args)
    {
        Item container = ExistingItem(item?.DSID);
        List<StoredItemPlacement> places = _store.Rows<StoredItemPlacement>().Where(p => p.ContainerID == container.DSID);
        var contents = new ItemDictionary(places.Count == 0 ? LocatorType.Unknown : ContentsKey(places[0].Locator).Type);
        foreach (StoredItemPlacement place in places)
        {
            Item placed = FindItem(place.ItemID);
            switch (ContentsKey(place.Locator).Key)
            {
                case int index: contents.Add(index, placed); break;
                case string name: contents.Add(name, placed); break;
                case Point point: contents.Add(point, placed); break;
                case DsTuple<int, int> rowColumn: contents.Add(rowColumn, placed); break;
            }
        }
        return contents;
    }

    public List<LocationBase> GetLocators_v2(DSID containerItemID, MethodArgs args) =>
        ExistingItem(containerItemID).Locations?.Values.ToList() ?? [];

    private Item FindItem(DSID itemID) =>
        DSID.IsNullOrEmpty(itemID) ? null : _store.Rows<Item>().Where(i => Same(i.DSID, itemID)).FirstOrDefault();

    private Item ExistingItem(DSID itemID) =>
        FindItem(itemID) ?? throw new DSDataNotFoundException($"There is no item {itemID}.");

    private static (LocatorType Type, object Key) ContentsKey(LocationBase locator) => locator switch
    {
        LocationIndexed i => (LocatorType.Indexed, i.Index),
        LocationEnumerated e when e.EnumerationName != null => (LocatorType.Enumerated, e.EnumerationName),
        LocationXY xy => (LocatorType.XY, new Point((int)xy.X, (int)xy.Y)),
        LocationRowColumn rc => (LocatorType.RowColumn, new DsTuple<int, int>(rc.Row, rc.Column)),
        _ => (LocatorType.Unknown, null),
    };
}

file static class Ids
{
    public static bool HasLabel(Element element, Identifier label) =>
        label != null && element.Labels != null && element.Labels.Any(l => l.TypeID == label.TypeID && l.Value == label.Value);
}
