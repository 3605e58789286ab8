/*
 * Describes the inputs of a query filtered by node name and status update time. Each construction
 * appends two new WhereClause-tagged parameter objects to the inherited _paramsList. Matching
 * static NodeName and StatusUpdatedDatetime properties hold one shared instance each, separate
 * from the list entries.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryDsFilesIncludeThumbnailByActivityExecutionQueryParameters : QueryParameters
    {
        public QueryDsFilesIncludeThumbnailByActivityExecutionQueryParameters()
            : base()
        {
            _paramsList.Add(new NodeNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new StatusUpdatedDatetimeParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }

        /// <summary>
        /// The static instance is created once at type initialization with WhereClause set. All
        /// instances and callers read and write this one object through NodeName.
        /// </summary>
        private static NodeNameParameter _nodeName = new NodeNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static NodeNameParameter NodeName
        {
            get
            {
                // When a caller has stored null, the getter substitutes a new parameter built with
                // the type's default Role, not WhereClause.
                if (_nodeName == null)
                {
                    _nodeName = new NodeNameParameter();
                }
                return _nodeName;
            }
            set
            {
                _nodeName = value;
            }
        }

        private static StatusUpdatedDatetimeParameter _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static StatusUpdatedDatetimeParameter StatusUpdatedDatetime
        {
            get
            {
                if (_statusUpdatedDatetime == null)
                {
                    _statusUpdatedDatetime = new StatusUpdatedDatetimeParameter();
                }
                return _statusUpdatedDatetime;
            }
            set
            {
                _statusUpdatedDatetime = value;
            }
        }
    }
}
