namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes the valid values for the Container Type item attribute. Each value corresponds to a particular Container Type
    /// </summary>
    public enum ContainerType : int
    {
        /// <summary>
        /// Used to tell system ContainerType hasn't been set yet.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Tells system to set sample type to Nano Cab (Container for NanoCarts).
        /// </summary>
        NanoCab = 4,

        /// <summary>
        /// Tells system to set sample type to Storage Container Type.
        /// </summary>
        StorageContainer = 5,

        /// <summary>
        /// Tells system to set sample type to Cassette Container Type.
        /// </summary>
        Cassette = 6,

        /// <summary>
        /// Tells system to set sample type to TemLink Container Type.
        /// </summary>
        TemLinkContainer = 7,

        /// <summary>
        /// Tells system to set sample type to Liftout Cartridge Container Type.
        /// </summary>
        LiftoutCartridge = 8,

        /// <summary>
        /// Tells system to set sample type to Transfer Gripper Container Type.
        /// </summary>
        TransferGripper = 9,

        /// <summary>
        /// Tells system to set sample type to TemLink Transfer Module Container Type.
        /// </summary>
        TemLinkTransferModule = 10,

        /// <summary>
        /// Tells system to set sample type to Cartridge3mm Container Type.
        /// </summary>
        Cartridge3mm = 19,

        /// <summary>
        /// Tells system to set sample type to Clamped Cartridge3mm Container Type.
        /// </summary>
        ClampedCartridge3mm = 20,

        /// <summary>
        /// Tells system to set sample type to Grid3mm Container Type.
        /// </summary>
        Grid3mm = 21,

        /// <summary>
        /// Tells system to set sample type to HalfMoonClampedCartridge Container Type.
        /// </summary>
        HalfMoonClampedCartridge = 22,

        /// <summary>
        /// Tells system to set sample type to HalfMoonGrid Container Type.
        /// </summary>
        HalfMoonGrid = 23,

        /// <summary>
        /// Tells system to set sample type to NanoliftTransferModule Container Type.
        /// </summary>
        NanoliftTransferModule = 24,

        /// <summary>
        /// Tells system to set sample type to TransferModule3mm Container Type.
        /// </summary>
        TransferModule3mm = 25,

        /// <summary>
        /// Tells system to set sample type to Circular Cartridge Container Type.
        /// </summary>
        Cartridge = 36,

        /// <summary>
        /// Tells system to set sample type to Tem Sample Container Type.
        /// </summary>
        TemSampleContainer = 38,

        /// <summary>
        /// Tells system to set sample type to Wafer Carrier Type.
        /// </summary>
        WaferCarrier = 39
    }
}
