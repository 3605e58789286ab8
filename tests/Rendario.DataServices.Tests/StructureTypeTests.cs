/*
 * Saves two structure types, lists them by role and description, then retires one and expects it
 * gone from listings while the other stays.
 */
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class StructureTypeTests(StandInFixture standIn)
{
    [Fact]
    public void Structure_types_are_listed_by_role_and_description_saved_and_retired()
    {
        var types = standIn.Service.StructureTypeMethods;
        // GUID suffixes keep these descriptions apart from types left by other runs.
        string lines = "Lines " + Guid.NewGuid(), waves = "Waves " + Guid.NewGuid();
        StructureType saved = types.SaveStructureType(new StructureType { Description = lines, IsActive = true });
        types.SaveStructureType(new StructureType { Description = waves, IsActive = true });

        // The upper-cased description still finds the type, so the description filter ignores
        // case.
        Assert.Equal(saved.StructureTypeID, Assert.Single(types.GetStructureTypes(StructureTypeRole.Unknown, lines.ToUpperInvariant())).StructureTypeID);
        Assert.Contains(types.GetStructureTypes(), t => t.Description == waves);

        // Deleting retires the type: the passed object's IsActive turns false and the type leaves
        // the listings.
        types.DeleteStructureType(saved);
        Assert.False(saved.IsActive);
        Assert.Empty(types.GetStructureTypes(description: lines));
        Assert.Contains(types.GetStructureTypes(), t => t.Description == waves);
    }
}
