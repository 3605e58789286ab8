using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// The values an argument compares with, each as a string.
    /// </summary>
    [CollectionDataContract]
    public class CompareValuesCollection : List<string>
    {
        /// <summary>
        /// Adds the DSID in the form that DSID.Parse reads back.
        /// </summary>
        public void Add(DSID value)
        {
            Add(value?.ToString());
        }
    }
}
