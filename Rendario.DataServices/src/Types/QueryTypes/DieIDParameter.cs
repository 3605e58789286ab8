/*
 * String-typed query parameter whose constructor sets the inherited _name to DieID and the
 * inherited _id to 210.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class DieIDParameter : StringParameter
    {
        public DieIDParameter()
        {
            _name = "DieID";
            _id = 210;
        }
    }
}
