namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Represents a string identifier
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Identifier
    {
        public Identifier()
        {
        }

        /// <param name="type"></param>
        /// <param name="value"></param>
        public Identifier(IdentifierType type, string value)
        {
            // The value is not checked. An empty value is kept here, but LabelsToXml skips such
            // labels.
            TypeID = type;
            Value = value;
        }

        /// <summary>
        /// The type of the label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public IdentifierType TypeID { get; set; }

        /// <summary>
        /// The value of the label
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Value { get; set; }
    }
}
