using System;
using System.Collections.Generic;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Base class for all types other than PropertySet
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public abstract class Element
    {
        /// <summary>
        /// represents an unsaved argument
        /// </summary>
        private const int UnsavedID = -1;

        /// <summary>
        /// textual description of this element
        /// </summary>
        internal string description;

        /// <summary>
        /// Declared as a data member of the element contract; it is separate from
        /// _retentionPolicyID below.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal RetentionPolicy _retentionPolicy;

        /// <summary>
        /// Null until Service is first read; see the Service property for how it is resolved.
        /// </summary>
        private Service _service;

        /// <summary>
        /// the element type
        /// </summary>
        internal abstract ElementType ElementType { get; }
        /// <summary>
        ///The dsid for this element
        /// </summary>
        private DSID _dsid = new DSID();

        [System.Runtime.Serialization.DataMember]
        public DSID DSID
        {
            get { return _dsid; }
            set { _dsid = value; }
        }

        internal LabelsCollection _labels = new LabelsCollection();

        internal LocationCollection _locations = new LocationCollection();

        internal TagCollection _tags = new TagCollection();

        /// <summary>
        /// Dirty when any of locations, tags or properties reports dirty. Labels and description
        /// changes are not tracked here. Null collections are skipped in both getter and setter.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        internal bool IsDirty
        {
            get
            {
                return (_locations != null && _locations.IsDirty)
                    || (_tags != null && _tags.IsDirty)
                    || (_elementProperties != null && _elementProperties.IsDirty);
            }
            set
            {
                if (_locations != null)
                    _locations.IsDirty = value;
                if (_tags != null)
                    _tags.IsDirty = value;
                if (_elementProperties != null)
                    _elementProperties.IsDirty = false;
            }
        }

        [System.Runtime.Serialization.DataMember]
        internal ElementPropertyCollection _elementProperties = new ElementPropertyCollection();
        private bool _elementPropertiesIsSet;

        [System.Runtime.Serialization.DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public LabelsCollection Labels
        {
            get { return _labels; }
            set { _labels = value; }
        }

        [System.Runtime.Serialization.DataMember]
        internal bool IsSystem { get; set; }

        internal Int64 _securityContextID { get; set; }

        internal DSID _retentionPolicyID { get; set; }

        /// <summary>
        /// Resolved once and then cached. If StaticService has a session handle,
        /// StaticService.Instance is used; otherwise DSInstance.Service. A value assigned here
        /// replaces this choice for the instance.
        /// </summary>
        protected Service Service
        {
            get
            {
                if (_service == null)
                    if (StaticService.SessionHandle != null)
                        _service = StaticService.Instance;
                    else
                        _service = DSInstance.Service;
                return _service;
            }
            set { _service = value; }
        }

        /// <summary>
        /// Get Links to this element
        /// </summary>
        /// <param name="elementLinkType">the <see cref="ElementLinkType"/> to query</param>
        /// <returns>a list of <see cref="ElementLink"/>s</returns>
        public List<ElementLink> GetLinksTo(ElementLinkType elementLinkType)
        {
            return Service.ElementMethods.GetElementLinksToElement(this, elementLinkType);
        }

        /// <summary>
        /// Get Links from this element
        /// </summary>
        /// <param name="elementLinkType">the <see cref="ElementLinkType"/> to query</param>
        /// <returns>a list of <see cref="ElementLink"/>s</returns>
        public List<ElementLink> GetLinksFrom(ElementLinkType elementLinkType)
        {
            return Service.ElementMethods.GetElementLinksFromElement(this, elementLinkType);
        }

        /// <summary>
        /// Delete this element
        /// </summary>
        public virtual void Delete()
        {
            // The parameterless overload always asks for a hard delete.
            Service.ElementMethods.DeleteElement(this.DSID, this.ElementType, true);
        }

        /// <summary>
        /// Delete this element
        /// </summary>
        /// <param name="hardDelete">true to hard delete this element, false to soft delete it</param>
        public virtual void Delete(bool hardDelete)
        {
            Service.ElementMethods.DeleteElement(this.DSID, this.ElementType, hardDelete);
        }

        /// <summary>
        /// Delete this element
        /// </summary>
        /// <param name="hardDelete">true to hard delete this element, false to soft delete it</param>
        /// <param name="deleteChildRecords">Deletes all the child records associated with this element</param>
        public virtual void Delete(bool hardDelete, bool deleteChildRecords)
        {
            Service.ElementMethods.DeleteElement(this.DSID, this.ElementType, hardDelete, deleteChildRecords);
        }

        /// <summary>
        /// Collection of ElementProperties
        /// </summary>
        public ElementPropertyCollection ElementProperties
        {
            // Loaded from the service at most once per instance, and only when the collection is
            // null or empty. The flag is set even when no call is made, so an unsaved element
            // never loads later, even after it gets a DSID. A null service result becomes an empty
            // collection.
            get
            {
                if ((_elementProperties == null) || (_elementProperties.Count == 0))
                {
                    if (!_elementPropertiesIsSet)
                    {
                        if (this.DSID != DSID.Empty)
                        {
                            _elementProperties = (DSInstance.Service.ElementMethods.GetElementProperties(this.DSID)) ??
                                                 new ElementPropertyCollection();
                        }
                        _elementPropertiesIsSet = true;
                    }
                }
                return _elementProperties;
            }
            set { _elementProperties = value; }
        }

        /// <summary>
        /// protected constructor needed so Serialization-protected classes can be derived
        /// </summary>
        protected Element()
        {
            // New elements carry -1 as their security context ID until something assigns a real
            // one.
            _securityContextID = UnsavedID;
        }

        /// <summary>
        /// Create a new Element from the specifiled element
        /// </summary>
        /// <param name="element"></param>
        protected Element(Element element)
        {
            // A null source leaves every field at its default. Labels, tags and properties are
            // assigned by reference, so the new element shares those collections with the source
            // and edits through either are seen by both. Locations are not taken from the source.
            if (element == null)
                return;
            DSID = element.DSID;
            Description = element.Description;
            Labels = element.Labels;
            _tags = element._tags;
            _elementProperties = element._elementProperties;
        }

        /// <summary>
        /// determines if this instance is saved and has a DSID
        /// </summary>
        public bool IsSaved()
        {
            // Saved means the DSID is neither null nor empty; a default-constructed element is
            // therefore unsaved.
            return !Rendario.DataServices.Types.DSID.IsNullOrEmpty(DSID);
        }
    }
}
