namespace UECViewer.UI.Shared.Events;

/// <summary>
/// Transmits all the types of errors. An <see cref="Unknown">unknown</see> value should be sent in place of 
/// unexpected or not-yet-added error instances, with an additional (log) message.
/// </summary>
public enum ErrorEventType
{
    Unknown,
    Connection,
    ConnectionTimeout,
    ConnectionInitError,
    ErrorConfigInitError,
    ErrorConfigXmlFileNotFoundError,
    /// <summary>
    /// Used when notification rows cannot be turned into notifications.
    /// </summary>
    DatasetParseError
}
