using System.Collections.Generic;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Defines a group of elements
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ElementGroup : Element
    {
        internal override ElementType ElementType
        {
            get { return ElementType.ElementGroup; }
        }

        /// <summary>
        /// Indicates whether this element group is public
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsPublic { get; set; }

        [System.Runtime.Serialization.DataMember]
        public DSID OwnerAgentID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Get the element groups owned by the specified agent
        /// </summary>
        /// <param name="filterByAgentID"></param>
        public static List<ElementGroup> ElementGroups(DSID filterByAgentID)
        {
            // Same query with no group name supplied.
            return ElementGroups(null, filterByAgentID);
        }

        /// <summary>
        /// Get the element groups for the specified name owned by the specified agent
        /// </summary>
        /// <param name="elementGroupName"></param>
        /// <param name="filterByAgentID"></param>
        public static List<ElementGroup> ElementGroups(string elementGroupName, DSID filterByAgentID)
        {
            return DSInstance.Service.ElementMethods.GetElementGroups(elementGroupName, false, filterByAgentID);
        }

        /// <summary>
        /// Member count sent with the group. While set, Count uses it and avoids loading members.
        /// Reload clears it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal int? prefetchCount;

        private List<ElementGroupElement> _elementGroupElements;

        /// <summary>
        /// Gets the count of the Elements in this group
        /// </summary>
        public int Count
        {
            get
            {
                // Without a prefetched count this reads ElementGroupElements, which for a saved
                // group can call the service and throw if the group is missing.
                return prefetchCount.HasValue ? prefetchCount.Value : ElementGroupElements.Count;
            }
        }

        /// <summary>
        /// Gets the collection of ElementGroupElements
        /// </summary>
        public List<ElementGroupElement> ElementGroupElements
        {
            // Loaded on first read. An unsaved group gets an empty list. A saved group runs
            // Reload, which replaces Name as well.
            get
            {
                if (_elementGroupElements != null)
                {
                    return _elementGroupElements;
                }
                if (Rendario.DataServices.Types.DSID.IsNullOrEmpty(this.DSID))
                {
                    _elementGroupElements = new List<ElementGroupElement>();
                }
                else
                {
                    Reload();
                }
                return _elementGroupElements;
            }
            set { _elementGroupElements = value; }
        }

        /// <summary>
        /// Reloads this instance
        /// </summary>
        public void Reload()
        {
            // Only a saved group can be reloaded; both lookups below are scoped by OwnerAgentID.
            if (Rendario.DataServices.Types.DSID.IsNullOrEmpty(this.DSID))
            {
                throw new DSInvalidStateException("The ElementGroup must be saved before it can be reloaded");
            }
            var e = DSInstance.Service.ElementMethods.GetElementGroup(this.DSID, OwnerAgentID);
            if (e == null)
            {
                throw new DSDataNotFoundException("Unable to locate specified ElementGroup");
            }
            Name = e.Name;
            // Members are replaced from the service. The prefetched count is then dropped so Count
            // follows the loaded list.
            ElementGroupElements = DSInstance.Service.ElementMethods.GetElementGroupElements(this.DSID, false, OwnerAgentID);

            prefetchCount = null;
        }

        /// <summary>
        /// saves this instance
        /// </summary>
        public void Save()
        {
            // Reading ElementGroupElements first loads members for a saved group that has not
            // loaded them yet, so the existing members are sent back rather than an empty list.
            // The returned DSID is taken as this group's identity, which is how a new group gets
            // one.
            this.DSID = DSInstance.Service.ElementMethods.SaveElementGroup(ElementGroupElements, this.DSID, Name, OwnerAgentID);
        }

        /// <summary>
        /// saves this instance with the specified agent as owner
        /// </summary>
        /// <param name="ownerAgentID"></param>
        public void Save(DSID ownerAgentID)
        {
            // The owner is set before saving, so it also applies to any member load that Save
            // triggers.
            this.OwnerAgentID = ownerAgentID;
            Save();
        }
    }
}
