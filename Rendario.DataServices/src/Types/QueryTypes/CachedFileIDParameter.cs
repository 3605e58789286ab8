/*
 * DSIDParameter subclass whose constructor sets the inherited _name to CachedFileID and _id to
 * 205.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class CachedFileIDParameter : DSIDParameter
    {
        public CachedFileIDParameter()
        {
            _name = "CachedFileID";
            _id = 205;
        }
    }
}
