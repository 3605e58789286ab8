/*
 * Exposes four comparison operators (Equal, NotEqual, NotNull, Null), both as readonly instance
 * fields and as entries that the constructor appends to the inherited _operatorsList.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContractAttribute()]
    public class XmlOperators : ParameterOperators
    {
        [DataMemberAttribute()]
        public readonly Operator Equal = Operator.Equal;
        [DataMemberAttribute()]
        public readonly Operator NotEqual = Operator.NotEqual;
        [DataMemberAttribute()]
        public readonly Operator NotNull = Operator.NotNull;
        [DataMemberAttribute()]
        public readonly Operator Null = Operator.Null;

        public XmlOperators()
            : base()
        {
            // The list gets these four operators in this order, on every call.
            _operatorsList.Add(Operator.Equal);
            _operatorsList.Add(Operator.NotEqual);
            _operatorsList.Add(Operator.NotNull);
            _operatorsList.Add(Operator.Null);
        }
    }
}
