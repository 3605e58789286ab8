/*
 * Covers item storage and placement through ItemMethods: items labelled with wafer and lot
 * identifiers are saved, resaved, found by id, by their label set, by one identifier and by
 * identifier plus item type, then deleted. Items are also placed and moved at named or indexed
 * locations inside another item, whose contents are read back keyed by location. Identifier values
 * carry a random suffix from Unique, so lookups never hit items left by earlier runs on the shared
 * fixture.
 */
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class ItemTests(StandInFixture standIn)
{
    [Fact]
    public void Items_are_saved_read_by_id_labels_and_identifier_and_deleted()
    {
        var items = standIn.Service.ItemMethods;
        string wafer = Unique("W"), lot = Unique("L");
        Item first = Saved(ItemType.UnspecifiedInstrument, new Identifier(IdentifierType.WaferID, wafer), new Identifier(IdentifierType.LotID, lot));
        // second shares first's lot but has its own wafer, so a wafer lookup can only match first,
        // while the full label set matches second.
        Item second = Saved(ItemType.Unknown, new Identifier(IdentifierType.WaferID, Unique("W")), new Identifier(IdentifierType.LotID, lot));
        DSID firstID = first.DSID;
        first.Description = "resaved";
        // Resaving an item updates it in place and keeps its DSID.
        items.SaveItem(first);

        Assert.Equal(firstID, first.DSID);
        Assert.Equal("resaved", items.GetItem(first.DSID).Description);
        Assert.Equal(second.DSID, items.GetItem_ByLabels(second.Labels).DSID);
        var byWafer = new Identifier(IdentifierType.WaferID, wafer);
        Assert.Equal(first.DSID, items.GetItem_ByIdentifer(byWafer).DSID);
        Assert.Equal(first.DSID, items.GetItem_ByIdentiferAndItemType(byWafer, ItemType.UnspecifiedInstrument).DSID);
        // The identifier matches first, but its item type differs, so the lookup returns null.
        Assert.Null(items.GetItem_ByIdentiferAndItemType(byWafer, ItemType.Unknown));
        // Identifiers come back in the order the labels were added.
        Assert.Equal([wafer, lot], items.GetIdentifiers(first).Select(l => l.Value));

        items.DeleteItem(first);
        Assert.Null(items.GetItem(first.DSID));
        // Deleting an item also removes the identifier lookup, and the other item sharing the lot
        // stays.
        Assert.Null(items.GetItem_ByIdentifer(byWafer));
        Assert.Equal(second.DSID, items.GetItem(second.DSID).DSID);
    }

    [Fact]
    public void Items_are_placed_and_moved_in_containers_and_the_contents_are_keyed_by_locator()
    {
        var items = standIn.Service.ItemMethods;
        Item box = Saved(ItemType.Unknown), other = Saved(ItemType.Unknown), a = Saved(ItemType.Unknown), b = Saved(ItemType.Unknown);

        items.PlaceItem(a.DSID, box.DSID, new LocationEnumerated("A1"));
        items.PlaceItem(b.DSID, box.DSID, new LocationEnumerated("A2"));
        // A move names the current container and location; a move within the same box from A1 to
        // A3 is allowed.
        items.MoveItem(a.DSID, box.DSID, new LocationEnumerated("A1"), box.DSID, new LocationEnumerated("A3"));
        // b sits at A2, so a move that claims it is at A1 throws DSInvalidStateException.
        Assert.Throws<DSInvalidStateException>(() => items.MoveItem(b.DSID, box.DSID, new LocationEnumerated("A1"), other.DSID, new LocationEnumerated("B1")));

        ItemDictionary contents = items.GetItemContents(box.DSID);
        Assert.Equal(2, contents.Count);
        // Contents are keyed by location name: after the move, a is under A3 and b under A2.
        Assert.Equal(a.DSID, contents["A3"].DSID);
        Assert.Equal(b.DSID, contents["A2"].DSID);
        Assert.Equal(0, items.GetItemContents(other.DSID).Count);

        Item slotted = Saved(ItemType.Unknown);
        items.PlaceItem(slotted.DSID, other.DSID, new LocationIndexed(1));
        var slots = new List<DSID>();
        // The ItemDictionary is also enumerable as items, which is how an indexed location is read
        // here.
        foreach (Item item in items.GetItemContents(other.DSID))
        {
            slots.Add(item.DSID);
        }
        Assert.Equal([slotted.DSID], slots);
    }

    private Item Saved(ItemType type, params Identifier[] labels)
    {
        var item = new Item(type);
        // Labels are added before the first save, so they are stored with the item.
        item.Labels.AddRange(labels);
        standIn.Service.ItemMethods.SaveItem(item);
        return item;
    }

    /// <summary>
    /// Appends the first 8 hex characters of a Guid in "N" format.
    /// </summary>
    private static string Unique(string name) => name + "-" + Guid.NewGuid().ToString("N")[..8];
}
