namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Contains public properties and methods related to an ActivityExecutionExtended element.
    /// </summary>
    public interface IActivityExecutionExtended
    {
        /// <summary>
        /// The Extended Input Properties XML string representation of the activity execution
        /// </summary>
        string InputProperties { get; set; }

        /// <summary>
        /// The Extended Result Properties XML string representation of the activity execution
        /// </summary>
        string ResultProperties { get; set; }
    }
}
