using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{    
    /// <summary>
    /// Base class for error identifier
    /// </summary>
    [DataContract]
    public abstract class ErrorIdentifier
    {
    }

    /// <summary>
    /// Error indentifier base one ErrorCodeID, SubsystemID, DeviceTypeID and DeviceInstanceID
    /// </summary>
    [DataContract]
    public class ErrorSubsystemDeviceIdentifier : ErrorIdentifier    
    {
        /// <summary>
        /// ErrorCodeID
        /// </summary>
        [DataMember]
        public int ErrorCodeID { get; set; }

        /// <summary>
        /// SubsystemID
        /// </summary>        
        [DataMember]
        public int SubsystemID { get; set; }
        
        /// <summary>
        /// DeviceTypeID
        /// </summary>
        [DataMember]
        public int DeviceTypeID { get; set; }

        /// <summary>
        /// DeviceInstanceID
        /// </summary>
        [DataMember]
        public int DeviceInstanceID { get; set; }


        /// <summary>
        /// Error Subsystem Device Identifier cotr
        /// </summary>
        public ErrorSubsystemDeviceIdentifier(int errorCodeID, int subsystemID, int deviceTypeID, int deviceInstanceID)
        {
            // The values are stored without any range check, so zero and negative IDs are
            // accepted. The parameterless constructor leaves all four at zero.
            ErrorCodeID = errorCodeID;
            SubsystemID = subsystemID;
            DeviceTypeID = deviceTypeID;
            DeviceInstanceID = deviceInstanceID;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ErrorSubsystemDeviceIdentifier()
        {
        }
    }
}
