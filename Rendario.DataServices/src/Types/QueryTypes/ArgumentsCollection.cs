using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// The arguments of a query.
    /// </summary>
    [CollectionDataContract]
    public class ArgumentsCollection : List<Argument>
    {
    }
}
