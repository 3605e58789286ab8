/*
 * Sets up the scope summary query with two where-clause parameters, the database ID and the scope
 * ID. These are appended per instance, plus a shared static instance of each with the same role.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QuerySysConfigScopeSummaryQueryParameters : QueryParameters
    {
        public QuerySysConfigScopeSummaryQueryParameters()
            : base()
        {
            _paramsList.Add(new DBIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new SysConfigScopeIDParameter { Role = ParameterRole.WhereClause });
        }

        /// <summary>
        /// Not the same object as the DBID static in QuerySysConfigScopeQueryParameters, because
        /// each class owns its own field.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static DBIDParameter DBID
        {
            get
            {
                if (_dBID == null)
                {
                    _dBID = new DBIDParameter();
                }
                return _dBID;
            }
            set { _dBID = value; }
        }

        private static SysConfigScopeIDParameter _sysConfigScopeID = new SysConfigScopeIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static SysConfigScopeIDParameter SysConfigScopeID
        {
            get
            {
                // On a null field the getter creates and stores a new SysConfigScopeIDParameter,
                // so the next read returns it.
                if (_sysConfigScopeID == null)
                {
                    _sysConfigScopeID = new SysConfigScopeIDParameter();
                }
                return _sysConfigScopeID;
            }
            set { _sysConfigScopeID = value; }
        }
    }
}
