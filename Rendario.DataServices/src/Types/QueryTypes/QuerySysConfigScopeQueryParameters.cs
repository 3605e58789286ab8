/*
 * Defines the system configuration scope query parameters. Their one entry, the database ID, is
 * tagged for the where clause both in each instance's list and on the shared static property.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QuerySysConfigScopeQueryParameters : QueryParameters
    {
        public QuerySysConfigScopeQueryParameters()
            : base()
        {
            _paramsList.Add(new DBIDParameter { Role = ParameterRole.WhereClause });
        }

        private static DBIDParameter _dBID = new DBIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static DBIDParameter DBID
        {
            get
            {
                if (_dBID == null)
                {
                    // A null DBID is rebuilt here on read.
                    _dBID = new DBIDParameter();
                }
                return _dBID;
            }
            set { _dBID = value; }
        }
    }
}
