/*
 * List of tags, unique regardless of case and each at most 50 characters, that records edits in
 * IsDirty. When _readOnlyAfterSave is set, a non-empty collection that is not dirty rejects Add,
 * Remove and Clear. Once any edit has marked it dirty, further edits pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Rendario.DataServices.Types
{
    [DataContract()]
    public class TagCollection
    {
        [DataMember]
        internal protected List<String> _tags;

        [DataMember]
        internal protected bool _readOnlyAfterSave;

        [DataMember]
        internal bool IsDirty { get; set; }

        public int Count { get { return this._tags.Count; } private set { } }

        internal string this[int index]
        {
            get
            {
                // Returns null for a null or empty list. Any other out-of-range index throws from
                // the list itself.
                if (this._tags != null && this._tags.Count > 0)
                {
                    return this._tags[index];
                }
                else
                {
                    return null;
                }
            }
        }

        public IEnumerable<String> Tags
        {
            // Wraps the list as read-only, so callers cannot change it without going through the
            // checks in Add. A null list yields an empty sequence.
            get { return (this._tags ?? new System.Collections.Generic.List<String>()).AsReadOnly(); }
        }

        public TagCollection()
        {
            this._tags = new List<String>();
        }

        public void Add(String tag)
        {
            if (string.IsNullOrEmpty(tag))
            {
                throw new ArgumentException("Argument cannot be null or empty string.", "tag");
            }
            else if (this._readOnlyAfterSave && !this.IsDirty && this.Count > 0)
            {
                throw new DSReadOnlyViolationException("Tags cannot be modified after the object is saved.");
            }

            if (tag.Length > 50)
            {
                throw new ArgumentException("Tag cannot be longer than 50 characters.", "tag");
            }

            foreach (String existing in this._tags)
            {
                // Compares upper-cased forms, so "Alpha" and "ALPHA" count as the same tag.
                if (tag.ToUpper() == existing.ToUpper())
                {
                    throw new DSUniquenessViolationException("Tag already in list.");
                }
            }
            this._tags.Add(tag);

            this.IsDirty = true;
        }

        /// <summary>
        /// Skips every check and leaves IsDirty unchanged.
        /// </summary>
        internal void AddWithoutValidation(String tag)
        {
            this._tags.Add(tag);
        }

        public void Remove(String tag)
        {
            if (string.IsNullOrEmpty(tag))
            {
                throw new ArgumentException("Argument cannot be null or empty string.", "tag");
            }
            else if (this._readOnlyAfterSave && !this.IsDirty && this.Count > 0)
            {
                throw new DSReadOnlyViolationException("Tags cannot be modified after the object is saved.");
            }

            foreach (string existing in this._tags)
            {
                if (tag.ToUpper() == existing.ToUpper())
                {
                    // Returning right after the removal keeps the foreach from advancing over the
                    // changed list. A tag that is not found leaves the collection and IsDirty
                    // untouched.
                    this._tags.Remove(existing);
                    this.IsDirty = true;
                    return;
                }
            }
        }

        public bool Contains(String tag)
        {
            // Uses the list's plain string equality, so this check is case-sensitive, unlike the
            // matching in Add and Remove.
            return this._tags.Contains(tag);
        }

        public void Clear()
        {
            if (this._readOnlyAfterSave && !this.IsDirty && this.Count > 0)
            {
                throw new DSReadOnlyViolationException("Tags cannot be modified after the object is saved.");
            }
                
            this._tags.Clear();
            // Marks the collection dirty even when it was already empty.
            this.IsDirty = true;
        }
    }
}
