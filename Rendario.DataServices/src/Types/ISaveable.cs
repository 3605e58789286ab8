namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes a DS Entity that contains a Save operation.
    /// </summary>
    public interface ISaveable
    {
        /// <summary>
        /// Saves the object.
        /// </summary>
        void Save();
    }
}
