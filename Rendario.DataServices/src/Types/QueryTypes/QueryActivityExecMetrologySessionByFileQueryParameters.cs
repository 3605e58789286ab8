/*
 * Holds the parameters for one query. Each new object appends four parameter objects to the list
 * it inherits from QueryParameters: three are tagged for the where clause, and the database ID is
 * tagged for set variables. Four static properties also expose one shared instance per parameter
 * type, each with the same role as its list counterpart. The list entries and the static instances
 * are separate objects, so assigning a static property doesn't change any existing object's list.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryActivityExecMetrologySessionByFileQueryParameters : QueryParameters
    {
        public QueryActivityExecMetrologySessionByFileQueryParameters()
            : base()
        {
            // Entries are appended in alphabetical order of parameter name. Each construction adds
            // fresh objects, so two instances don't share an entry.
            _paramsList.Add(new CachedFileIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new DBIDParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new FileIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new RootActivityTypeIDParameter { Role = ParameterRole.WhereClause });
        }

        private static CachedFileIDParameter _cachedFileID = new CachedFileIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static CachedFileIDParameter CachedFileID
        {
            get
            {
                // A null field is replaced on read. For example, after CachedFileID = null, the
                // next get builds and stores a new CachedFileIDParameter.
                if (_cachedFileID == null)
                {
                    _cachedFileID = new CachedFileIDParameter();
                }
                return _cachedFileID;
            }
            set { _cachedFileID = value; }
        }

        /// <summary>
        /// DBID uses SetVariables here, while QuerySysConfigScopeQueryParameters tags the same
        /// parameter type for the where clause.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter { Role = ParameterRole.SetVariables };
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

        private static FileIDParameter _fileID = new FileIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static FileIDParameter FileID
        {
            get
            {
                if (_fileID == null)
                {
                    _fileID = new FileIDParameter();
                }
                return _fileID;
            }
            set { _fileID = value; }
        }

        private static RootActivityTypeIDParameter _rootActivityTypeID = new RootActivityTypeIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static RootActivityTypeIDParameter RootActivityTypeID
        {
            get
            {
                if (_rootActivityTypeID == null)
                {
                    _rootActivityTypeID = new RootActivityTypeIDParameter();
                }
                return _rootActivityTypeID;
            }
            set { _rootActivityTypeID = value; }
        }
    }
}
