namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// Base of the items of a DSValuesCollection. A derived item must be serializable with
    /// XmlSerializer.
    /// </summary>
    public abstract class DSValuesCollectionItem
    {
    }
}
