/*
 * String-typed query parameter whose constructor sets the inherited _name to SampleID and the
 * inherited _id to 209.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class SampleIDParameter : StringParameter
    {
        public SampleIDParameter()
        {
            _name = "SampleID";
            _id = 209;
        }
    }
}
