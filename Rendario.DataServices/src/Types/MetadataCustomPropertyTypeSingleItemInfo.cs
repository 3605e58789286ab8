/*
 * Plain holder for a custom metadata property's name, scope and single value.
 */
namespace Rendario.DataServices.Types
{
    public class MetadataCustomPropertyTypeSingleItemInfo
    {
        public string MetadataCustomPropertyName { get; set; }
        public string MetadataCustomPropertyScope { get; set; }
        public string MetadataCustomPropertySingleValue { get; set; }
    }
}
