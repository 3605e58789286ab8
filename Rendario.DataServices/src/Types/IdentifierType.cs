namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The kinds of label that identify an element. The number is stored as the label's typeID, and the name is matched in workflow XML.
    /// </summary>
    public enum IdentifierType : int
    {
        /// <summary>
        /// The identifier type has not been set.
        /// </summary>
        Unknown = 0,

        CustomUniqueID = 1,
        WaferID = 2,
        LotID = 3,
        SampleID = 4,
        TrackingID = 5,
        DieID = 6,
        CarrierID = 7,
        UserDefined = 8
    }
}
