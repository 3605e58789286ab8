/*
 * String query parameter whose constructor sets the inherited _name to SelectedTags and the
 * inherited _id to 217.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class SelectedTagsParameter : StringParameter
    {
        public SelectedTagsParameter()
        {
            _name = "SelectedTags";
            _id = 217;
        }
    }
}
