using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// One filter of a query: a parameter, an operator and the values to compare with.
    /// </summary>
    [DataContract]
    public class Argument
    {
        public Argument()
        {
            CompareValue = new CompareValuesCollection();
        }

        [DataMember]
        public Parameter Parameter { get; set; }

        [DataMember]
        public Operator QueryOperator { get; set; }

        /// <summary>
        /// Empty for operators that need no value; more than one value only for InList and
        /// NotInList.
        /// </summary>
        [DataMember]
        public CompareValuesCollection CompareValue { get; set; }
    }
}
