/*
 * IntParameter subclass, unlike ActivityTypeID's IdentifyingNumberParameter; its constructor sets
 * _name RootActivityTypeID and _id 206.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class RootActivityTypeIDParameter : IntParameter
    {
        public RootActivityTypeIDParameter()
        {
            _name = "RootActivityTypeID";
            _id = 206;
        }
    }
}
