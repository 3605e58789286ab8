/*
 * Registers activity versions in a list and indexes each one by its parent Activity's UniqueName
 * and by its parent DSID's Guid. Add is the only member that fills all three, so lookups by name
 * or Guid find only versions added that way. A later version whose parent has the same name or
 * Guid replaces the earlier one in that lookup, while the list keeps both.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types
{
	public class RegisteredActivityVersions : System.Collections.CollectionBase
	{
        readonly Dictionary<string, ActivityVersion> _activityVersionsByUniqueName = new Dictionary<string, ActivityVersion>();
        readonly Dictionary<Guid, ActivityVersion> _activityVersionsByGuid = new Dictionary<Guid, ActivityVersion>();

        internal RegisteredActivityVersions()
        { }

        /// <summary>
        /// Adds in list order, so for a repeated name or Guid the last version in the input wins
        /// the lookup.
        /// </summary>
        internal RegisteredActivityVersions(List<ActivityVersion> activityVersions)
        {
            foreach (var activity in activityVersions)
            {
                Add(activity);
            }
        }

        internal int Add(ActivityVersion activityVersion)
        {
            // The list entry is made before the lookups, so a null ParentActivity or null
            // UniqueName throws with the version already in the list.
            int ret = base.List.Add(activityVersion);

            // Indexer assignment overwrites an existing key instead of throwing.
            _activityVersionsByUniqueName[activityVersion.ParentActivity.UniqueName] = this.List[ret] as ActivityVersion;
            _activityVersionsByGuid[activityVersion.ParentActivity.DSID.GuidValue] = this.List[ret] as ActivityVersion;

            return ret;
        }
        internal void Insert(int index, ActivityVersion activityVersion)
        {
            // Places the version in the list only; the name and Guid lookups are not touched.
            base.List.Insert(index, activityVersion);
        }
        public ActivityVersion this[int index]
        {
            get
            {
                return base.List[index] as ActivityVersion;
            }
        }

        /// <summary>
        /// <para>Returns the index for the activity supplied</para>
        /// </summary>
        /// <remarks>
        /// System.Int32
        /// </remarks>
        public int IndexOf(ActivityVersion activityVersion)
        {
            // Uses the list's equality on ActivityVersion, not the name or Guid.
            return List.IndexOf(activityVersion);
        }


        /// <summary>
        /// <para>Determines whether the activity supplied is registered</para>
        /// </summary>
        public bool Contains(ActivityVersion activityVersion)
        {
            return List.Contains(activityVersion);
        }

        /// <summary>
        /// <para>Determines whether an activity with the unique name supplied is registered</para>
        /// </summary>
        public bool Contains(string activityUniqueName)
        {
            return _activityVersionsByUniqueName.ContainsKey(activityUniqueName);
        }

        /// <summary>
        /// <para>Determines whether an activity with the identifier supplied is registered</para>
        /// </summary>
        public bool Contains(Guid activityGuid)
        {
            return _activityVersionsByGuid.ContainsKey(activityGuid);
        }

        public ActivityVersion this[string activityUniqueName]
        {
            get
            {
                // Throws KeyNotFoundException for an unregistered name; Contains(string) checks
                // first.
                return _activityVersionsByUniqueName[activityUniqueName];
            }
        }

        public ActivityVersion this[Guid activityGuid]
        {
            get
            {
                // Likewise throws KeyNotFoundException for an unregistered Guid.
                return _activityVersionsByGuid[activityGuid];
            }
        }

        public Dictionary<string, ActivityVersion>.KeyCollection UniqueNameKeys
        {
            get
            {
                return _activityVersionsByUniqueName.Keys;
            }
        }

        public int Count
        {
            get
            {
                // Counts list entries, which can exceed the number of unique names when names
                // repeat.
                return List.Count;
            }
        }
    }


}
