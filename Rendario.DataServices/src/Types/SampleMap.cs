// ReSharper disable once CheckNamespace
namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Represents a SampleMap
    /// </summary>
    public class SampleMap : Element
    {
        internal override ElementType ElementType
        {
            get { return ElementType.SampleMap; }
        }

        /// <summary>
        /// A newly constructed map starts with OrientationType set to Unknown.
        /// </summary>
        public SampleMap()
        {
            OrientationType = OrientationType.Unknown;
        }

        /// <summary>
        /// The orientation type for this instance
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public OrientationType OrientationType { get; set; }
    }
}
