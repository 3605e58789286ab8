/*
 * Defines the filters for a file search that includes thumbnails: base file name, created time,
 * file type, parent and user name, all with the WhereClause role. Each one exists as a shared
 * static object behind a static property and again as a per-instance object that the constructor
 * adds to the inherited _paramsList.
 */
using System.Runtime.Serialization;
using Rendario.DataServices;
using Rendario.DataServices.Types;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class SearchDsFilesIncludeThumbnailsQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static and created once, when the class is initialized, with WhereClause. Every instance
        /// of this class reads and writes this same BaseFileNameParameter through the static
        /// property.
        /// </summary>
        private static BaseFileNameParameter _baseFileName = new BaseFileNameParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static CreatedDatetimeParameter _createdDatetime = new CreatedDatetimeParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static FileTypeIDParameter _fileTypeID = new FileTypeIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static ParentIDParameter _parentID = new ParentIDParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        private static UserNameParameter _userName = new UserNameParameter
        {
            Role = ParameterRole.WhereClause
        };
        
        [DataMember]
        public static BaseFileNameParameter BaseFileName
        {
            get
            {
                // True only after null was assigned through the setter. The new
                // BaseFileNameParameter created then gets no role from this code.
                if (_baseFileName == null)
                {
                    _baseFileName = new BaseFileNameParameter();
                }
                
                return _baseFileName;
            }
            set { _baseFileName = value; }
        }
        
        [DataMember]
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
            set { _createdDatetime = value; }
        }
        
        [DataMember]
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
            set { _fileTypeID = value; }
        }
        
        [DataMember]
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
            set { _parentID = value; }
        }
        
        [DataMember]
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
            // Stores the given object for all instances, null included. A read after a null
            // assignment returns a new UserNameParameter.
            set { _userName = value; }
        }
        
        /// <summary>
        /// Adds five entries after the base constructor has run, each a new WhereClause object, in
        /// the order BaseFileName, CreatedDatetime, FileTypeID, ParentID, UserName. None of them is
        /// the object held by the matching static field.
        /// </summary>
        public SearchDsFilesIncludeThumbnailsQueryParameters() : base()
        {
            _paramsList.Add(new BaseFileNameParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new CreatedDatetimeParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new FileTypeIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ParentIDParameter
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new UserNameParameter
            {
                Role = ParameterRole.WhereClause
            });
        }
    }
}
