/*
 * Wraps item operations on the data service: moving and placing items, reading contents, locators
 * and identifiers, looking items up by DSID, labels or identifier, and saving and deleting items.
 * Each call goes through ServiceHelper with the shared Service, and most send the entry-assembly
 * method args, with session-bound writes adding the SessionHandle. Convenience overloads reduce
 * their arguments to a DSID or Item and call the main overload.
 */
using System.Collections.Generic;
using Rendario.DataServices.Types;


namespace Rendario.DataServices
{
	public class ItemMethods
	{
		private readonly Service service;

		internal ItemMethods(Service svc)
		{
			service = svc;
		}

		public void PlaceItem(DSID placedItemID, DSID toItemID, LocationBase toLocator)
		{
			// Placing is a move with no source: the from item and from locator are both null.
			MoveItem(placedItemID, null, null, toItemID, toLocator);
		}

		public void MoveItem( DSID itemID, DSID fromItemID, LocationBase fromLocator, DSID toItemID, LocationBase toLocator)
		{
			ServiceHelper.ExecServiceMethod(() => service.ServiceProxy.MoveItem(itemID, fromItemID, fromLocator, toItemID, toLocator, service.SessionHandle, service.GetMethodArgsWithEntryAssembly() ), service);
		}

		internal List<LocationBase> GetLocators(DSID containerItemID)
		{
			return (List<LocationBase>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetLocators_v2(containerItemID, service.GetMethodArgsWithEntryAssembly()), service);
		}

		public ItemDictionary GetItemContents(DSID itemID)
		{
			// A null DSID is replaced by DSID.Empty so the service always receives an Item
			// carrying some ID.
			Item item = new Item() { DSID = itemID ?? DSID.Empty };
			return GetItemContents(item);
		}
		public ItemDictionary GetItemContents(Item item)
		{
			return (ItemDictionary)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetItemContents(item, service.GetMethodArgsWithEntryAssembly()), service);
		}

		public Item GetItem_ByLabels(LabelsCollection labels)
		{
			return (Item) ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetItem_ByLabels(labels, service.GetMethodArgsWithEntryAssembly()), service);
		}

		public Item GetItem_ByIdentifer(Identifier id)
		{
			return (Item)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetItem_ByIdentifer(id, service.GetMethodArgsWithEntryAssembly()), service);
		}
		
		public Item GetItem_ByIdentiferAndItemType(Identifier id, ItemType type)
		{
			return (Item)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetItem_ByIdentiferAndItemType(id, type, service.GetMethodArgsWithEntryAssembly()), service);
		}

		public Item GetItem(DSID itemID)
		{
			return (Item)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetItem(itemID, service.GetMethodArgsWithEntryAssembly()), service);
		}

		public List<Identifier> GetIdentifiers(Item item )
		{
			DSID itemID = null;
			// A null item or an item with no DSID both become a null itemID, which is still sent
			// to the service.
			if (item != null && item.DSID != null)
				itemID = item.DSID;
			return GetIdentifiers(itemID);
		}

		public List<Identifier> GetIdentifiers(DSID itemID)
		{
			return (List<Identifier>)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetIdentifiers(itemID, service.GetMethodArgsWithEntryAssembly()), service);
		}

		public void SaveItem(Item item)
		{
			SaveItem( item, null );
		}

		public void SaveItem(Item item, ActivityExecution activityExecution)
		{
			// The entry assembly name is always set; the activity execution ID is added only when
			// an execution is given.
			SaveItemMethodArgs args = new SaveItemMethodArgs() { EntryAssemblyName = service.EntryAssemblyName };
			if ( activityExecution != null )
			{
				args.ActivityExecutionID = activityExecution.DSID;
			}

			// The DSID returned by the service overwrites the item's DSID, so a new item gains its
			// ID here and the same Item object can be saved again as an update.
			item.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.SaveItem(item, service.SessionHandle, args ), service);
			// Cleared only after the service call returns, so a failed save leaves the item marked
			// dirty.
			item.IsDirty = false;
		}

		public void DeleteItem(DSID itemID)
		{
			// Null and empty IDs are rejected before any service call; the Item overload passes
			// through the same checks via item.DSID.
			if (itemID == null) throw new DSArgumentException("DSID cannot be null.");
			if (itemID == DSID.Empty) throw new DSArgumentException("DSID cannot be empty.");

			ServiceHelper.ExecServiceMethod(() => service.ServiceProxy.DeleteElement(itemID, true, ElementType.Item, service.SessionHandle, service.GetMethodArgsWithEntryAssembly() ), service);
		}

		public void DeleteItem(Item item)
		{
			if (item == null) throw new DSArgumentException("Item cannot be null.");

			DeleteItem(item.DSID);
		}
	}
}
