/*
 * Keeps locations in a dictionary keyed by integers and hands out keys from a running counter that
 * stays above every key added. It tracks a dirty flag for the collection and for each location.
 * Adding without a key is refused once a read-only-after-save collection is clean and non-empty,
 * and clearing the collection flag also clears it on every stored location. Typed subclasses
 * narrow the keyless Add to one location kind each.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Registers each typed subclass so a serializer can carry it through a member declared as
    /// LocationCollection.
    /// </summary>
    [KnownType(typeof(LocationCollectionXY))]
    [KnownType(typeof(LocationCollectionXYZ))]
    [KnownType(typeof(LocationCollectionXYZRTT))]
    [KnownType(typeof(LocationCollectionSite))]
    [KnownType(typeof(LocationCollectionSiteWithOffset))]
    [KnownType(typeof(LocationCollectionEnumerated))]
    [KnownType(typeof(LocationCollectionIndexed))]
    [KnownType(typeof(LocationCollectionRowColumn))]
    [KnownType(typeof(LocationCollectionMetrologyPoint))]
    [KnownType(typeof(LocationCollectionRegionOfInterest))]
    [KnownType(typeof(LocationCollectionDefect))]
    [DataContract]
    public class LocationCollection
    {
        [DataMember]
        protected internal Dictionary<int, LocationBase> _locationDictionary;
        [DataMember]
        protected int _nextLocationNumber;
        [DataMember]
        protected internal bool _readOnlyAfterSave;

        private bool _isDirty;
        [DataMember]
        internal bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                _isDirty = value;
                // Setting true touches only the collection; setting false also clears every
                // location's flag. The null check covers a dictionary not yet assigned, as when
                // deserialization sets this flag first without running the constructor.
                if ((value) || (_locationDictionary == null)) return;
                foreach (KeyValuePair<int, LocationBase> locPair in _locationDictionary)
                {
                    locPair.Value.IsDirty = false;
                }
            }
        }

        public int Count
        {
            get { return _locationDictionary.Count; }
        }

        public LocationCollection()
        {
            _locationDictionary = new Dictionary<int, LocationBase>();
            _readOnlyAfterSave = false;
        }

        public void Add(LocationBase location)
        {
            // An empty or dirty collection still accepts locations even when read-only after save;
            // only a clean, non-empty one rejects them.
            if ((_readOnlyAfterSave) && (!IsDirty) && (Count > 0))
                throw new DSReadOnlyViolationException("Locations cannot be modified after the object is saved.");
            IsDirty = true;

            // Post-increment uses the current counter as the key, so keys run 0, 1, 2 and removed
            // keys are not reused.
            int key = _nextLocationNumber++;
            _locationDictionary.Add(key, location);
            _locationDictionary[key].IsDirty = true;
        }

        public void Add(int key, LocationBase location)
        {
            Add(key, location, true);
        }
        /// <summary>
        /// With setDirty false the location is marked clean and the collection flag is left as it
        /// is; this overload makes no read-only check.
        /// </summary>
        internal void Add(int key, LocationBase location, bool setDirty)
        {
            if (setDirty)
                IsDirty = true;

            _locationDictionary.Add(key, location);
            _locationDictionary[key].IsDirty = setDirty;
            // Keeps the counter above every key: with the counter at 5, adding key 2 gives 6 and
            // adding key 9 gives 10, so later keyless adds do not collide.
            _nextLocationNumber = (key < _nextLocationNumber) ? ++_nextLocationNumber : key + 1;
        }

        public void Remove(int locatorKey)
        {
            // The dictionary ignores a missing key, but the collection is still marked dirty.
            _locationDictionary.Remove(locatorKey);
            IsDirty = true;
        }

        public void Remove(string name)
        {
            // Removes only the first location, in dictionary order, whose name matches exactly;
            // with no match nothing changes and the flag stays as it was.
            foreach (KeyValuePair<int, LocationBase> pair in _locationDictionary)
            {
                if (pair.Value.LocProps.EnumerationName != name)
                    continue;
                _locationDictionary.Remove(pair.Key);
                IsDirty = true;
                // Stopping right after the removal avoids advancing an enumerator over a
                // dictionary that was just changed.
                break;
            }
        }

        public void Remove(string name, double offsetX, double offsetY)
        {
            foreach (KeyValuePair<int, LocationBase> pair in _locationDictionary)
            {
                if (pair.Value.LocProps.EnumerationName != name)
                    continue;
                // CompareTo requires exact equality and, unlike ==, treats NaN as equal to NaN.
                if (pair.Value.LocProps.OffsetX.CompareTo(offsetX) != 0)
                    continue;
                if (pair.Value.LocProps.OffsetY.CompareTo(offsetY) != 0)
                    continue;
                _locationDictionary.Remove(pair.Key);
                IsDirty = true;
                break;
            }
        }

        public void Clear()
        {
            _locationDictionary.Clear();
            IsDirty = true;
            // Resetting the counter cannot collide with a stored key because the dictionary is now
            // empty.
            _nextLocationNumber = 0;
        }

        /// <summary>
        /// Looks up by key, not by position; a removed key throws KeyNotFoundException.
        /// </summary>
        internal LocationBase this[int index]
        {
            get { return _locationDictionary[index]; }
        }

        public Dictionary<int,LocationBase>.ValueCollection Values
        {
            get { return _locationDictionary.Values; }
        }
    }

    [DataContract]
    public class LocationCollectionXY : LocationCollection
    {
        /// <summary>
        /// Hides the base Add only for calls through this type; through a LocationCollection
        /// reference any LocationBase is still accepted.
        /// </summary>
        public new void Add(LocationXY location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionXYZ : LocationCollection
    {
        public new void Add(LocationXYZ location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionXYZRTT : LocationCollection
    {
        public new void Add(LocationXYZRTT location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionSite : LocationCollection
    {
        public new void Add(LocationSite location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionSiteWithOffset : LocationCollection
    {
        public new void Add(LocationSiteWithOffset location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionEnumerated : LocationCollection
    {
        public new void Add(LocationEnumerated location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionIndexed : LocationCollection
    {
        public new void Add(LocationIndexed location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionRowColumn : LocationCollection
    {
        public new void Add(LocationRowColumn location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionMetrologyPoint : LocationCollection
    {
        public new void Add(LocationMetrologyPoint location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionRegionOfInterest : LocationCollection
    {
        public new void Add(LocationRegionOfInterest location)
        {
            base.Add(location);
        }
    }

    [DataContract]
    public class LocationCollectionDefect : LocationCollection
    {
        public new void Add(LocationDefect location)
        {
            base.Add(location);
        }
    }
}
