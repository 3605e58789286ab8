/*
 * DSIDParameter subclass whose constructor sets the inherited _name to ElementGroupID and _id to
 * 207.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class ElementGroupIDParameter : DSIDParameter
    {
        public ElementGroupIDParameter()
        {
            _name = "ElementGroupID";
            _id = 207;
        }
    }
}
