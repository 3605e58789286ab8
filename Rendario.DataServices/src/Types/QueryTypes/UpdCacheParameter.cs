/*
 * String-typed query parameter whose constructor sets the inherited _name to UpdCache and the
 * inherited _id to 216.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class UpdCacheParameter : StringParameter
    {
        public UpdCacheParameter()
        {
            _name = "UpdCache";
            _id = 216;
        }
    }
}
