namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Describes a DS Entity that has the concepts of hard and soft delete.
    /// </summary>
    public interface IDeletable
    {
        /// <summary>
        /// Marks the Entity as Deleted (but does not physically delete the Entity).
        /// </summary>
        void Delete();

        /// <summary>
        /// Can either mark the Entity as deleted (soft delete) or physically delete the Entity (hard delete).
        /// </summary>
        /// <param name="hardDelete">bool flag indicating whether the Entity is to be deleted physically (hard delete) or not (soft delete).</param>
        void Delete(bool hardDelete);
    }
}
