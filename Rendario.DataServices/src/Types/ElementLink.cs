namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Defines a relationship between two elements
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ElementLink
    {
        /// <summary>
        /// The DSID of the first element
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DSID AElementID { get; set; }

        /// <summary>
        /// The DSID of the second element
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DSID BElementID { get; set; }

        /// <summary>
        /// Gives the kind of relation between the A and B elements. This is the same type that
        /// Element.GetLinksTo and GetLinksFrom filter on.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ElementLinkType LinkType { get; set; }
    }
}
