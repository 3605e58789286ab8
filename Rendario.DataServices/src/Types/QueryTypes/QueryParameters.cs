/*
 * Base collection for the parameter sets. Derived constructors append Parameter objects to
 * _paramsList, and both enumeration and Count read that list in insertion order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContractAttribute()]
    public class QueryParameters : IEnumerable<Parameter>
    {
        /// <summary>
        /// Only this assembly can reach the field directly. A plain QueryParameters instance gets
        /// no entries, so its Count is 0.
        /// </summary>
        [DataMemberAttribute()]
        internal List<Parameter> _paramsList = new List<Parameter>();

        public QueryParameters() { }

        public IEnumerator<Parameter> GetEnumerator()
        {
            return _paramsList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count
        {
            get { return _paramsList.Count; }
        }
    }
}
