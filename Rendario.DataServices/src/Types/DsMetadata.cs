using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Metadata XML stored for a file, such as the image metadata of a TemLink file.
    /// </summary>
    [DataContract]
    public class DsMetadata : Element
    {
        internal override ElementType ElementType => ElementType.Metadata;

        [DataMember]
        public string MetadataXML { get; set; }

        /// <summary>
        /// Path of the copy of the XML that the service cached on disk, when it cached one.
        /// </summary>
        [DataMember]
        public string CacheFilePath { get; internal set; }

        /// <summary>
        /// True while the metadata has not been saved, so it has no DSID yet.
        /// </summary>
        public bool IsNew()
        {
            return !IsSaved();
        }
    }
}
