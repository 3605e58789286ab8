/*
 * Declares the filters for searching files: five kinds, all tagged WhereClause, covering file
 * name, creation time, file type, parent and user name. As in the other parameter classes, static
 * properties hold one shared instance of each kind, and the constructor gives every object its own
 * fresh instances in the inherited list. Enumeration and Count see only that list, so static and
 * list copies never share state.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContractAttribute()]
    public class SearchDsFilesQueryParameters : QueryParameters
    {
        /// <summary>
        /// Created once for the class with the WhereClause role and shared by all its objects.
        /// </summary>
        private static BaseFileNameParameter _baseFileName = new BaseFileNameParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static BaseFileNameParameter BaseFileName
        {
            // Makes a new instance only after null was assigned, and that instance starts with no
            // explicit Role.
            get
            {
                if (_baseFileName == null)
                {
                    _baseFileName = new BaseFileNameParameter();
                }
                return _baseFileName;
            }
            set { 
                _baseFileName = value; 
            }
        }

        private static CreatedDatetimeParameter _createdDatetime = new CreatedDatetimeParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static CreatedDatetimeParameter CreatedDatetime
        {
            get
            {
                if (_createdDatetime == null)
                {
                    _createdDatetime = new CreatedDatetimeParameter();
                }
                return _createdDatetime;
            }
            set { 
                _createdDatetime = value; 
            }
        }

        private static FileTypeIDParameter _fileTypeID = new FileTypeIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static FileTypeIDParameter FileTypeID
        {
            get
            {
                if (_fileTypeID == null)
                {
                    _fileTypeID = new FileTypeIDParameter();
                }
                return _fileTypeID;
            }
            set { 
                _fileTypeID = value; 
            }
        }

        private static ParentIDParameter _parentID = new ParentIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ParentIDParameter ParentID
        {
            get
            {
                if (_parentID == null)
                {
                    _parentID = new ParentIDParameter();
                }
                return _parentID;
            }
            set { 
                _parentID = value; 
            }
        }

        private static UserNameParameter _userName = new UserNameParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static UserNameParameter UserName
        {
            get
            {
                if (_userName == null)
                {
                    _userName = new UserNameParameter();
                }
                return _userName;
            }
            set { 
                _userName = value; 
            }
        }

        /// <summary>
        /// Adds five entries per object, so Count is 5, in the order BaseFileName, CreatedDatetime,
        /// FileTypeID, ParentID, UserName.
        /// </summary>
        public SearchDsFilesQueryParameters()
            : base()
        {
            _paramsList.Add(new BaseFileNameParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new CreatedDatetimeParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new FileTypeIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ParentIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new UserNameParameter() { Role = ParameterRole.WhereClause });
        }
    }
}
