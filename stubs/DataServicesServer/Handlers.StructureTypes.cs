// Stand-in for the Data Services server: structure types.
//
// Structure types are the library's StructureType in Rows<StructureType>, IsActive kept as sent. A save
// with a StructureTypeID that is stored replaces that type; any other save adds it with a new id. The
// description is unique, ignoring case, as StructureType.Equals compares it. GetStructureTypes answers the
// active types whose role and description (ignoring case) equal the ones sent, a null one matching any.
// DeleteStructureType marks the type inactive.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public List<StructureType> GetStructureTypes(MethodArgs args)
    {
        var query = args as GetStructureTypeMethodArgs ?? new GetStructureTypeMethodArgs();
        return _store.Rows<StructureType>().Where(t => t.IsActive
            && (query.StructureTypeRole == null || t.StructureTypeRole == query.StructureTypeRole)
            && (query.Description == null || string.Equals(t.Description, query.Description, StringComparison.OrdinalIgnoreCase)));
    }

    public List<StructureType> GetAllStructureTypes(MethodArgs args) => _store.Rows<StructureType>().All();

    public StructureType SaveStructureType(StructureType structureType, MethodArgs args)
    {
        if (structureType == null)
        {
            throw new DSArgumentException("SaveStructureType needs a structure type.");
        }
        var types = _store.Rows<StructureType>();
        if (types.Where(t => t.StructureTypeID != structureType.StructureTypeID && t.Equals(structureType)).Count > 0)
        {
            throw new DSUniquenessViolationException($"There is already a structure type \"{structureType.Description}\".");
        }
        if (types.Where(t => t.StructureTypeID == structureType.StructureTypeID).Count == 0)
        {
            structureType.StructureTypeID = checked((int)_store.NextId());
        }
        types.Replace(t => t.StructureTypeID == structureType.StructureTypeID, structureType);
        return structureType;
    }

    public void DeleteStructureType(StructureType structureType, MethodArgs args)
    {
        StructureType stored = _store.Rows<StructureType>().Where(t => t.StructureTypeID == structureType?.StructureTypeID).FirstOrDefault()
            ?? throw new DSDataNotFoundException($"There is no structure type {structureType?.StructureTypeID}.");
        stored.IsActive = false;
    }
}
