using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// <para>A container used to hold Item objects according to a predefined LocatorType scheme</para>
    /// 	<para>You can make use of non-standard LocatorTypes by referencing the "LocatorType" property of the ItemDictionary to get the Locator"s "Type" attribute</para>
    /// <para>Version Released: 4.12.1</para>
    /// </summary>
    [DataContract]
    public class ItemDictionary
    {
        /// <summary>
        /// Serialized along with the four maps. Only the map that matches this value is ever
        /// created; the other three stay null, so every member that touches a map must check the
        /// type first.
        /// </summary>
        [DataMember]
        LocatorType locatorType = new LocatorType();
        [DataMember]
        Dictionary<int, Item> contentsByIndex;
        [DataMember]
        Dictionary<Point, Item> contentsByPoint;
        [DataMember]
        Dictionary<string, Item> contentsByNamedLocation;
        [DataMember]
        Dictionary<DsTuple<int, int>, Item> contentsByRowCol;

        /// <summary>
        /// <para>The LocatorType that this dictionary is keyed by.</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        public LocatorType LocatorType
        {
            get { return locatorType; }
        }

        /// <summary>
        /// <para>Instantiates an ItemDictionary that is keyed according to the given LocatorType.</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        /// <remarks>
        /// 4.13.1
        /// </remarks>
        public ItemDictionary(LocatorType type)
        {
            // Unknown, or any other value, falls to the default branch and creates no map. After
            // that, Count returns 0, GetKeys returns null, and every checked member throws.
            locatorType = type;

            switch (locatorType)
            {
                case LocatorType.Indexed:
                    contentsByIndex = new Dictionary<int, Item>();
                    break;
                case LocatorType.XY:
                    contentsByPoint = new Dictionary<Point, Item>();
                    break;
                case LocatorType.Enumerated:
                    contentsByNamedLocation = new Dictionary<string, Item>();
                    break;
                case LocatorType.RowColumn:
                    contentsByRowCol = new Dictionary<DsTuple<int, int>, Item>();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// <para>Adds an entry to the item dictionary. The dictionary must be instantiated to accept this type of key. This method is only valid for ItemDictionaries with LocatroType == Indexed.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="index">The index of the entry</param>
        /// <param name="item">The actual item that lives in the index location.</param>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public void Add(int index, Item item)
        {
            // Runs before the map is touched, so a mismatched type raises
            // InvalidOperationException instead of a NullReferenceException from the null map.
            checkTypeAndThrowException(LocatorType.Indexed);

            // Dictionary.Add throws ArgumentException when the index is already present, so an
            // entry is never silently replaced.
            contentsByIndex.Add(index, item);
        }
        /// <summary>
        /// <para>Adds an entry to the item dictionary. The dictionary must be instantiated to accept this type of key. This method is only valid for ItemDictionaries with LocatroType == XY.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="point">The point of the entry</param>
        /// <param name="item">The actual item that lives in the index location.</param>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public void Add(Point point, Item item)
        {
            checkTypeAndThrowException(LocatorType.XY);

            // Point compares by X and Y, so two Points with the same coordinates count as one key,
            // and the second Add throws.
            contentsByPoint.Add(point, item);
        }

        /// <summary>
        /// <para>Adds an entry to the item dictionary. The dictionary must be instantiated to accept this type of key. This method is only valid for ItemDictionaries with LocatroType == Enumerated.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="locationName">A string identifying the name of the location where this item lives.</param>
        /// <param name="item">The actual item that lives in the index location.</param>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public void Add(string locationName, Item item)
        {
            checkTypeAndThrowException(LocatorType.Enumerated);

            // A null locationName throws ArgumentNullException. Names compare with the default
            // ordinal, case-sensitive string comparer.
            contentsByNamedLocation.Add(locationName, item);
        }

        /// <summary>
        /// <para>Adds an entry to the item dictionary. The dictionary must be instantiated to accept this type of key. This method is only valid for ItemDictionaries with LocatroType == RowColumn.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="rowCol">The row and column identifier</param>
        /// <param name="item">The actual item that lives in the index location.</param>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public void Add(DsTuple<int, int> rowCol, Item item)
        {
            checkTypeAndThrowException(LocatorType.RowColumn);

            // Duplicate detection depends on how DsTuple defines equality and hash code.
            contentsByRowCol.Add(rowCol, item);
        }

        /// <summary>
        /// <para>Given an index, return the item, if any, stored at that location. This method is only valid for ItemDictionaries with LocatroType == Indexed.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public Item this[int index]
        {
            get
            {
                checkTypeAndThrowException(LocatorType.Indexed);
                // A missing index throws KeyNotFoundException rather than returning null.
                return contentsByIndex[index];
            }
            // The setter does not check the locator type, so on a dictionary of another type it
            // hits a null map. It also uses Add, so assigning to an existing key throws instead of
            // overwriting.
            set
            {
                contentsByIndex.Add(index, value);
            }
        }

        /// <summary>
        /// <para>Given a point, return the item, if any, stored at that location. This method is only valid for ItemDictionaries with LocatroType == XY.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public Item this[Point point]
        {
            get
            {
                checkTypeAndThrowException(LocatorType.XY);
                return contentsByPoint[point];
            }
            // Same rule as the index setter: no type check, and an existing point throws.
            set
            {
                contentsByPoint.Add(point, value);
            }
        }

        /// <summary>
        /// <para>Given an enumerated location, return the item, if any, stored at that location. This method is only valid for ItemDictionaries with LocatroType == Enumerated.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public Item this[string location]
        {
            get
            {
                checkTypeAndThrowException(LocatorType.Enumerated);
                return contentsByNamedLocation[location];
            }
            // Same rule as the index setter: no type check, and an existing name throws.
            set
            {
                contentsByNamedLocation.Add(location, value);
            }
        }

        /// <summary>
        /// <para>Given a row and column identifier, return the item, if any, stored at that location. This method is only valid for ItemDictionaries with LocatroType == RowColumn.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public Item this[DsTuple<int, int> rowCol]
        {
            get
            {
                checkTypeAndThrowException(LocatorType.RowColumn);
                return contentsByRowCol[rowCol];
            }
            // Same rule as the index setter: no type check, and an existing row/column pair
            // throws.
            set
            {
                contentsByRowCol.Add(rowCol, value);
            }
        }

        /// <summary>
        /// <para>The number of occupied locations in the LocatorType dictionary.</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        /// <remarks>
        /// 4.13.1
        /// </remarks>
        public int Count
        {
            get
            {
                // Returns the size of whichever map the locator type selected. Unknown returns 0
                // because no map exists.
                switch (locatorType)
                {
                    case LocatorType.Indexed:
                        return contentsByIndex.Count;
                    case LocatorType.XY:
                        return contentsByPoint.Count;
                    case LocatorType.Enumerated:
                        return contentsByNamedLocation.Count;
                    case LocatorType.RowColumn:
                        return contentsByRowCol.Count;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// <para>Gets a collection containing the keys in the dictionary.</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        /// <remarks>
        /// 4.13.1
        /// </remarks>
        internal object GetKeys()
        {
            // Returns the live key collection, not a copy, typed as object. Callers must cast it
            // to the matching Dictionary KeyCollection type; the enumerator does exactly that.
            switch (locatorType)
            {
                case LocatorType.Indexed:
                    return contentsByIndex.Keys;
                case LocatorType.XY:
                    return contentsByPoint.Keys;
                case LocatorType.Enumerated:
                    return contentsByNamedLocation.Keys;
                case LocatorType.RowColumn:
                    return contentsByRowCol.Keys;
                default:
                    return null;
            }
        }
        /// <summary>
        /// <para>Gets an array of all the Points present in the dictionary.</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        /// <remarks>
        /// 4.13.1
        /// </remarks>
        public Point[] GetPoints()
        {
            checkTypeAndThrowException(LocatorType.XY);

            // The array is sized to the current count so that CopyTo fills it exactly. The order
            // follows the map's key order, which is not guaranteed to match insertion order.
            Point[] tempPoints = new Point[contentsByPoint.Count];

            contentsByPoint.Keys.CopyTo(tempPoints, 0);
            return tempPoints;
        }
        /// <summary>
        /// <para>Gets an array of all the Row/Column IDs present in the dictionary. Only valid for RowColumn LocatorType</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        /// <remarks>
        /// 4.13.1
        /// </remarks>
        public DsTuple<int, int>[] GetRowCols()
        {
            checkTypeAndThrowException(LocatorType.RowColumn);

            // Same sizing rule as GetPoints. The result is a copy, so changing it does not change
            // the dictionary.
            DsTuple<int, int>[] tempRowCols = new DsTuple<int, int>[contentsByRowCol.Count];

            contentsByRowCol.Keys.CopyTo(tempRowCols, 0);
            return tempRowCols;
        }
        /// <summary>
        /// Unlike the row/column indexer, a missing key does not throw here. TryGetValue overwrites
        /// item with null, so the Item created on the next line is never returned.
        /// </summary>
        public Item GetItem(DsTuple<int, int> rowCol) 
        {
            checkTypeAndThrowException(LocatorType.RowColumn);
            Item item = new Item();             
            // When the key is absent, item becomes null, and null is what the caller receives.
            contentsByRowCol.TryGetValue(rowCol, out item);
            return item;
        }
        /// <summary>
        /// <para>Determines whether the ItemDictionary contains a specific key. This method is only valid for ItemDictionaries with LocatroType == Indexed.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="key">The key to locate in the dictionary.</param>
        /// <returns>True if a value is present for the given key</returns>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public bool ContainsKey(int key)
        {
            checkTypeAndThrowException(LocatorType.Indexed);

            return contentsByIndex.ContainsKey(key);
        }

        /// <summary>
        /// <para>Determines whether the ItemDictionary contains a specific key. This method is only valid for ItemDictionaries with LocatroType == XY.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="key">The key to locate in the dictionary.</param>
        /// <returns>True if a value is present for the given key</returns>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public bool ContainsKey(Point key)
        {
            checkTypeAndThrowException(LocatorType.XY);

            return contentsByPoint.ContainsKey(key);
        }

        /// <summary>
        /// <para>Determines whether the ItemDictionary contains a specific key.  This method is only valid for ItemDictionaries with LocatroType == Enumerated.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="key">The key to locate in the dictionary.</param>
        /// <returns>True if a value is present for the given key</returns>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public bool ContainsKey(string key)
        {
            checkTypeAndThrowException(LocatorType.Enumerated);

            return contentsByNamedLocation.ContainsKey(key);
        }

        /// <summary>
        /// <para>Determines whether the ItemDictionary contains a specific key. This method is only valid for ItemDictionaries with LocatroType == RowColumn.</para>
        /// <para>Version Released: 4.15.1</para>
        /// </summary>
        /// <param name="key">The key to locate in the dictionary.</param>
        /// <returns>True if a value is present for the given key</returns>
        /// <remarks>
        /// 4.15.1
        /// </remarks>
        public bool ContainsKey(DsTuple<int, int> key)
        {
            checkTypeAndThrowException(LocatorType.RowColumn);

            return contentsByRowCol.ContainsKey(key);
        }


        /// <summary>
        /// <para>Provides a means to enumerate through the items in the dictionary.</para>
        /// <para>Version Released: 4.13.1</para>
        /// </summary>
        /// <remarks>
        /// 4.13.1
        /// </remarks>
        public IEnumerator GetEnumerator()
        {
            // The enumerator snapshots the keys when it is created. Entries added afterwards make
            // Count larger than the snapshot, and reading those positions goes past the end of the
            // array.
            return new ItemDictionaryEnumerator(this);
        }


        /// <summary>
        /// Does nothing when the types match. On a mismatch it always throws, and the message names
        /// the type the caller needed.
        /// </summary>
        private void checkTypeAndThrowException(LocatorType locatorTypeToCheck)
        {
            string messageText = null;
            if (locatorType != locatorTypeToCheck)
            {
                switch (locatorTypeToCheck)
                {
                    case LocatorType.XY:
                        {
                            messageText = "This method can only be called on an ItemDictionary with LocatorType = XY";
                            break;
                        }
                    case LocatorType.Enumerated:
                        {
                            messageText = "This method can only be called on an ItemDictionary with LocatorType = Enumerated";
                            break;
                        }
                    case LocatorType.Indexed:
                        {
                            messageText = "This method can only be called on an ItemDictionary with LocatorType = Index";
                            break;
                        }
                    case LocatorType.RowColumn:
                        {
                            messageText = "This method can only be called on an ItemDictionary with LocatorType = RowColumn";
                            break;
                        }
                    case LocatorType.Unknown:
                        {
                            messageText = "This method cannot be called when LocatorType = Unknown";
                            break;
                        }
                }
                // For a requested type with no case above, messageText stays null and the
                // exception carries the default message.
                throw new InvalidOperationException(messageText);
            }
        }

    }

    /// <summary>
    /// Non-generic enumerator returned by ItemDictionary.GetEnumerator, which lets foreach walk the
    /// Items in the dictionary.
    /// </summary>
    class ItemDictionaryEnumerator : IEnumerator
    {
        #region constructors

        public ItemDictionaryEnumerator(ItemDictionary itemDictionary)
        {
            this.itemDictionary = itemDictionary;

            // Every locator type snapshots its keys, so the position selects a key from the
            // snapshot whatever values the keys hold.
            switch (itemDictionary.LocatorType)
            {
                case LocatorType.Indexed:
                    indexes = new int[itemDictionary.Count];
                    ((Dictionary<int, Item>.KeyCollection)itemDictionary.GetKeys()).CopyTo(indexes, 0);
                    break;
                case LocatorType.XY:
                    points = new Point[itemDictionary.Count];
                    ((Dictionary<Point, Item>.KeyCollection)itemDictionary.GetKeys()).CopyTo(points, 0);
                    break;
                case LocatorType.Enumerated:
                    locationNames = new string[itemDictionary.Count];
                    ((Dictionary<string, Item>.KeyCollection)itemDictionary.GetKeys()).CopyTo(locationNames, 0);
                    break;
                case LocatorType.RowColumn:
                    locationRowCol = new DsTuple<int,int>[itemDictionary.Count];
                    ((Dictionary<DsTuple<int,int>, Item>.KeyCollection)itemDictionary.GetKeys()).CopyTo(locationRowCol, 0);
                    break;
            }
        }
        #endregion
        /// <summary>
        /// The position starts at -1, so the first call moves it to 0. Count is read again on every
        /// call rather than taken from the snapshot.
        /// </summary>
        public bool MoveNext()
        {
            index++;
            if (index >= itemDictionary.Count)
            {
                return false;
            }
            return true;//value is now incremented (to zero the first time is called);
        }

        public void Reset()
        {
            index = -1;
        }

        /// <summary>
        /// Valid only after MoveNext has returned true. Before that the position is -1, which is
        /// outside the key arrays for the XY, Enumerated and RowColumn types.
        /// </summary>
        object IEnumerator.Current
        {
            get
            {
                switch (itemDictionary.LocatorType)
                {
                    case LocatorType.XY:
                        return itemDictionary[points[index]];
                    case LocatorType.Indexed:
                        return itemDictionary[indexes[index]];
                    case LocatorType.Enumerated:
                        return itemDictionary[locationNames[index]];
                    case LocatorType.RowColumn:
                        return itemDictionary[locationRowCol[index]];
                    default:
                        return null;
                }
            }
        }
        #region fields
        ItemDictionary itemDictionary;

        int[] indexes;
        Point[] points;
        string[] locationNames;
        DsTuple<int, int>[] locationRowCol;
        int index = -1;
        #endregion
    }
}
