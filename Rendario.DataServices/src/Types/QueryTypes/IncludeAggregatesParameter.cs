/*
 * String-typed query parameter, not a BooleanParameter, whose constructor sets the inherited _name
 * to IncludeAggregates and _id to 203.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class IncludeAggregatesParameter : StringParameter
    {
        public IncludeAggregatesParameter()
        {
            _name = "IncludeAggregates";
            _id = 203;
        }
    }
}
