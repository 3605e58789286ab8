/*
 * Describes the inputs of a query keyed by a list of file IDs. Each construction adds one new
 * FileIDListParameter tagged SetVariables to the inherited _paramsList. A separate static
 * FileIDList instance is shared process-wide and repaired lazily if it is set to null.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryActivityExecMetrologyByFileQueryParameters : QueryParameters
    {
        public QueryActivityExecMetrologyByFileQueryParameters()
            : base()
        {
            _paramsList.Add(new FileIDListParameter()
            {
                Role = ParameterRole.SetVariables
            });
        }

        private static FileIDListParameter _fileIDList = new FileIDListParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static FileIDListParameter FileIDList
        {
            get
            {
                // After FileIDList is set to null, this rebuilds the parameter with the type's
                // default Role instead of SetVariables.
                if (_fileIDList == null)
                {
                    _fileIDList = new FileIDListParameter();
                }
                return _fileIDList;
            }
            set
            {
                _fileIDList = value;
            }
        }
    }
}
