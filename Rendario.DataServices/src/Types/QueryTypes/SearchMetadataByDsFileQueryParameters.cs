/*
 * Describes a query with one parameter, FileID, tagged WhereClause in its shared static object and
 * in the fresh copy each constructor call adds to the inherited _paramsList; the two are distinct
 * objects.
 */
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchMetadataByDsFileQueryParameters : QueryParameters
    {
        [DataMember]
        public static FileIDParameter FileID
        {
            get
            {
                // Runs only after FileID was set to null, and the new instance gets no WhereClause
                // role.
                if (_fileID == null)
                {
                    _fileID = new FileIDParameter();
                }
                return _fileID;
            }
            set
            {
                _fileID = value;
            }
        }

        #region Private Members
        private static FileIDParameter _fileID = new FileIDParameter()
        {
            Role = ParameterRole.WhereClause
        };
        #endregion

        public SearchMetadataByDsFileQueryParameters()
        {
            _paramsList.Add(new FileIDParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
