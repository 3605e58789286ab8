using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Type for ErrorNotification
    /// </summary>
    [DataContract]
    [KnownType(typeof(ErrorSubsystemDeviceIdentifier))]
    public class ErrorNotification
    {
        /// <summary>
        /// ID of the software instance that reported the error
        /// </summary>
        [DataMember]
        public DSID SoftwareInstanceID { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Error Date Time
        /// </summary>
        [DataMember]
        public DateTimeOffset ErrorDateTime { get; set; }

        /// <summary>
        /// Error indentifier base on ErrorCodeID, SubsystemID, DeviceTypeID and DeviceInstanceID
        /// </summary>
        [DataMember]
        public ErrorIdentifier ErrorIdentifier { get; set; }
    }
}
