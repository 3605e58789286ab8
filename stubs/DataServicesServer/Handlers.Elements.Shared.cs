// Stand-in for the Data Services server: the operations every kind of element shares.
//
// DeleteElement hands the work to the area that keeps the element type: a method
// Delete<ElementType>(DSID elementID, bool hardDelete, DeleteElementMethodArgs args) that returns the
// number of rows removed. A type no area deletes is a DSNotImplementedException.

using System.Reflection;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public int DeleteElement(DSID elementID, bool hardDelete, ElementType elementType, SessionHandle sessionHandle, MethodArgs args)
    {
        MethodInfo delete = typeof(Handlers).GetMethod("Delete" + elementType, BindingFlags.NonPublic | BindingFlags.Instance);
        if (delete == null)
        {
            throw new DSNotImplementedException($"The stand-in does not delete elements of type {elementType}.");
        }
        object[] arguments = [elementID, hardDelete, args as DeleteElementMethodArgs ?? new DeleteElementMethodArgs()];
        return (int)delete.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }

    public List<Identifier> GetIdentifiers(DSID identifiersID, MethodArgs args)
    {
        Element element = _store.Elements().FirstOrDefault(e => e.DSID == identifiersID);
        return element == null ? [] : [.. element.Labels];
    }
}
