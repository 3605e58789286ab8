using System;
using System.Runtime.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// A query is addressed either by a query type with filter arguments, or by the ID of a stored
    /// query; each constructor sets only one of the two.
    /// </summary>
    [DataContract]
    public class Query
    {
        [DataMember] internal QueryTypes.QueryType _type;
        [DataMember] internal DSID _queryID;
        [DataMember] public ArgumentsCollection Arguments = new ArgumentsCollection();

        /// <summary>
        ///  ISO-8601-compliant format for strings from which date, time, and datetime_offset structures 
        ///  can be built.
        /// </summary>
        private const string OdbcDateTimeOffsetFormat = "yyyy-MM-dd HH:mm:ss.ffffff zzz";

        public Query(QueryTypes.QueryType type)
        {
            _type = type;
        }

        public Query(QueryTypes.QueryType type, Argument argument)
        {
            _type = type;
            AddArgument(argument);
        }


        /// <summary>
        /// Creates a Query object using a single set of query parameters.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public Query(QueryTypes.QueryType type, Parameter parameter, Operator op, string value)
        {
            _type = type;
            AddArgument(parameter, op, value);
        }

        public Query(DSID queryID)
        {
            _queryID = queryID;
        }

        public QueryTypes.QueryType Type => _type;

        public DSID QueryID
        {
            get => _queryID;
            internal set => _queryID = value;
        }


        [DataMember]
        public string Definition { get; internal set; } // query definition

        [DataMember]
        public string Name { get; internal set; } // query identifying name

        [DataMember]
        public string Label { get; internal set; } // query display name

        [DataMember]
        public string CommandUniqueID { get; internal set; } // unique identifier of the command that created the query

        public void AddArgument(Argument arg)
        {
            Arguments.Add(arg);
        }
        
        /// <summary>
        /// Adds a query argument for a multi-value collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parameter"></param>
        /// <param name="collection"></param>
        public void AddArgument<T>(DSCollectionParameter parameter, DSValuesCollection<T> collection)
            where T : DSValuesCollectionItem
        {
            // A multi-value collection is sent as a single XML string in the compare values,
            // always with the Equal operator, whatever the collection holds.
            Arguments.Add(new Argument
            {
                CompareValue = new CompareValuesCollection { collection.ToXml() },
                Parameter = parameter,
                QueryOperator = Operator.Equal
            });
        }

        /// <summary>
        /// Adds a query argument when there is no comparison value needed.
        /// Operator type must be IsTrue, IsFalse, Equal, NotEqual, Null, or NotNull
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        public void AddArgument(Parameter parameter, Operator op)
        {
            // Only operators that can be judged without a compare value are allowed here; any
            // other operator would reach the server with an empty compare value list.
            if (op != Operator.IsTrue && op != Operator.IsFalse && op != Operator.Equal && op != Operator.NotEqual && op != Operator.Null && op != Operator.NotNull)
            {
                throw new DSArgumentException("The Operator must be of type IsTrue, IsFalse, Equal, NotEqual, Null, or NotNull if no value is specified");
            }

            Arguments.Add(new Argument { Parameter = parameter, QueryOperator = op });
        }

        /// <summary>
        /// Adds a query argument when using a string for the comparison value.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, string value)
        {
            var a = new Argument { Parameter = parameter, QueryOperator = op };
            a.CompareValue.Add(value);
            Arguments.Add(a);
        }

        /// <summary>
        /// Add a query argument when using a Structure as the comparison value.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, DSID value)
        {
            var a = new Argument { Parameter = parameter, QueryOperator = op};
            a.CompareValue.Add(value);
            Arguments.Add(a);
        }

        /// <summary>
        /// Adds a query argument when using an <c>int</c> type comparison value.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, int value)
        {
            var a = new Argument { Parameter = parameter, QueryOperator = op };
            // Numbers are formatted with the service culture rather than the current thread
            // culture, so that, for example, 1.5 is not sent as "1,5" on a machine with a German
            // locale.
            a.CompareValue.Add(value.ToString(DSConstants.DSCultureInfo));
            Arguments.Add(a);
        }

        /// <summary>
        /// Adds a query argument when using a <c>double</c> type comparison value.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, double value)
        {
            var a = new Argument { Parameter = parameter, QueryOperator = op };
            a.CompareValue.Add(value.ToString(DSConstants.DSCultureInfo));
            Arguments.Add(a);
        }

      
        /// <summary>
        /// Adds a query argument when using a <c>DateTime</c> type comparison value.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, DateTime value)
        {
            var a = new Argument { Parameter = parameter, QueryOperator = op };
            // The DateTime is turned into an offset first so that it carries a zone. Local and
            // Unspecified kinds take the machine's local offset and Utc takes +00:00, giving for
            // example "2020-01-02 03:04:05.000000 +01:00".
            a.CompareValue.Add(new DateTimeOffset(value).ToString(OdbcDateTimeOffsetFormat));
            Arguments.Add(a);
        }

        /// <summary>
        /// Adds a query argument when using a <c>DateTimeOffset</c> type comparison value.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, DateTimeOffset value)
        {
            var a = new Argument { Parameter = parameter, QueryOperator = op };
            // Six fractional digits and "zzz" give the form that date, time and datetimeoffset
            // values can be parsed from.
            a.CompareValue.Add(value.ToString(OdbcDateTimeOffsetFormat));
            Arguments.Add(a);
        }

        /// <summary>
        /// Adds a query argument when using a <c>CompareValuesCollection</c> value for aggregated IN SQL statements.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="op"></param>
        /// <param name="value"></param>
        public void AddArgument(Parameter parameter, Operator op, CompareValuesCollection value)
        {
            // The given collection becomes the argument's compare value as it is, for IN-style
            // lists, so later changes to it show up in the argument.
            Arguments.Add(new Argument { Parameter = parameter, QueryOperator = op, CompareValue = value});
        }
    }

    /// <summary>
    /// Builds on Query only through its constructors and adds no members of its own.
    /// </summary>
    [DataContract]
    public class QueryDefinition : Query
    {
        public QueryDefinition(QueryTypes.QueryType type):base(type)
        {
        }

        public QueryDefinition(DSID queryID):base(queryID)
        {

        }

       
    }

    public class EnsureCanWriteToDirectoryResponse : ResponseBase
    {
    }

    /// <summary>
    /// KnownType lets the data contract serializer carry a derived response wherever ResponseBase
    /// is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(EnsureCanWriteToDirectoryResponse))]
    public abstract class ResponseBase
    {
        [DataMember]
        public DSSeverity Status { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
