namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Interface is implemented by objects that have a visibility.
    /// </summary>
    public interface IHasVisibility
    {
        /// <summary>
        /// Gets the Element ID the visibility refers to.
        /// </summary>
        DSID VisibleElementID { get; }

        /// <summary>
        /// True if this is visible to other DataServices call frames, false otherwise.
        /// </summary>
        bool IsVisible { get; set; }
        /// <summary>
        /// True if IsVisible has been set by other classes, else false.
        /// </summary>
        bool IsVisibleIsSet { get; }
    }
}
