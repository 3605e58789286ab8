using System.Collections.Generic;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A specfic metadata custom property class
    /// </summary>
    public class MetadataCustomPropertyType : MetadataCustomPropertyTypeSingleItemInfo
    {
        public int MetadataCustomPropertyID { get; set; }
        /// <summary>
        ///Metadata Custom Propert(y/ies) values
        /// </summary>
        public IEnumerable<string> MetadataCustomPropertyValues;

        public MetadataCustomPropertyType()
        {
            MetadataCustomPropertyValues = new List<string>();
        }
    }

    /// <summary>
    /// A collection of MetadataCustomPropertyType
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class MetadataCustomPropertyList
    {
        /// <summary>
        /// This list is a data contract, but its items are not marked as one, so their public
        /// members are serialized under the default rules.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        protected internal List<MetadataCustomPropertyType> _metadataCustomProperties;

        /// <summary>
        /// The number of Metadata Custom Properties
        /// </summary>
        public int Count
        {
            // Throws if the list has been set to null; the read-only view below treats null as
            // empty.
            get { return _metadataCustomProperties.Count; }
        }

        /// <summary>
        /// Get the collection of Metadata Custom Property Types
        /// </summary>
        public IEnumerable<MetadataCustomPropertyType> MetadataCustomPropertyTypeCollection
        {
            // A read-only wrapper over the live list, so items added later show through it.
            get { return (_metadataCustomProperties ?? (new List<MetadataCustomPropertyType>())).AsReadOnly(); }
        }

        public MetadataCustomPropertyList()
        {
            _metadataCustomProperties = new List<MetadataCustomPropertyType>();
        }

        internal void Add(MetadataCustomPropertyType metadataPropertyType)
        {
            _metadataCustomProperties.Add(metadataPropertyType);
        }

        /// <summary>
        /// Clear out all the Metadata Custom Properties in this list
        /// </summary>
        public void Clear()
        {
            if (Count > 0)
                _metadataCustomProperties.Clear();
        }
    }
    
}
