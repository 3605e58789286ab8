namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The value type of a query parameter or element property.
    /// </summary>
    public enum ParameterType : int
    {
        /// <summary>
        /// The type has not been set.
        /// </summary>
        Unknown = 0,

        DSID = 1,
        String = 2,
        Guid = 3,
        IdentifyingNumber = 4,
        Int = 5,
        Float = 6,
        Datetime = 7,
        Boolean = 8,
        ByteArray = 9,
        Xml = 10,
        DSCollection = 11
    }
}
