/*
 * Holds the parameters of the sample query. Whenever an object is built, eleven entries are
 * appended to the inherited list: six tagged for set variables and five for the where clause. Each
 * parameter type also has a static field and property that share one instance across every caller
 * in the process, with the same role as the list entry. Nothing in this class links the two sets,
 * so values placed on the static instances stay apart from any object's list.
 */
using System.Runtime.Serialization;


namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QuerySampleQueryParameters : QueryParameters
    {
        public QuerySampleQueryParameters()
            : base()
        {
            // Order is alphabetical by parameter name. The two created-or-status times, the DBID
            // list, and the item, job and recipe execution IDs set variables. The grid, item type,
            // lot, sample and wafer IDs go to the where clause.
            _paramsList.Add(new CreatedOrStatusEndDtmParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new CreatedOrStatusStartDtmParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new DBIDListParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new GridIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ItemIDParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new ItemTypeIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new JobActivityExecIDParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new LotIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new RecipeActivityExecIDParameter { Role = ParameterRole.SetVariables });
            _paramsList.Add(new SampleIDParameter { Role = ParameterRole.WhereClause });
            _paramsList.Add(new WaferIDParameter { Role = ParameterRole.WhereClause });
        }

        /// <summary>
        /// Initialized once by the type's static initializer, with the same SetVariables role as
        /// the end-time list entry.
        /// </summary>
        private static CreatedOrStatusEndDtmParameter _createdOrStatusEndDtm = new CreatedOrStatusEndDtmParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static CreatedOrStatusEndDtmParameter CreatedOrStatusEndDtm
        {
            get
            {
                // If the static was set to null, this read creates a new end-time parameter and
                // stores it, so later reads return that same object.
                if (_createdOrStatusEndDtm == null)
                {
                    _createdOrStatusEndDtm = new CreatedOrStatusEndDtmParameter();
                }
                return _createdOrStatusEndDtm;
            }
            // An assignment affects every caller, because the field is static rather than per
            // instance.
            set { _createdOrStatusEndDtm = value; }
        }

        private static CreatedOrStatusStartDtmParameter _createdOrStatusStartDtm = new CreatedOrStatusStartDtmParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static CreatedOrStatusStartDtmParameter CreatedOrStatusStartDtm
        {
            get
            {
                if (_createdOrStatusStartDtm == null)
                {
                    _createdOrStatusStartDtm = new CreatedOrStatusStartDtmParameter();
                }
                return _createdOrStatusStartDtm;
            }
            set { _createdOrStatusStartDtm = value; }
        }

        /// <summary>
        /// This uses the list variant of the database ID parameter rather than a single
        /// DBIDParameter.
        /// </summary>
        private static DBIDListParameter _dBIDList = new DBIDListParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static DBIDListParameter DBIDList
        {
            get
            {
                if (_dBIDList == null)
                {
                    _dBIDList = new DBIDListParameter();
                }
                return _dBIDList;
            }
            set { _dBIDList = value; }
        }

        /// <summary>
        /// Uses the where-clause role, matching the GridIDParameter added in the constructor.
        /// </summary>
        private static GridIDParameter _gridID = new GridIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static GridIDParameter GridID
        {
            get
            {
                if (_gridID == null)
                {
                    _gridID = new GridIDParameter();
                }
                return _gridID;
            }
            set { _gridID = value; }
        }

        /// <summary>
        /// ItemID takes SetVariables while ItemTypeID below takes WhereClause; every static here
        /// carries the same role as its constructor entry.
        /// </summary>
        private static ItemIDParameter _itemID = new ItemIDParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static ItemIDParameter ItemID
        {
            get
            {
                if (_itemID == null)
                {
                    _itemID = new ItemIDParameter();
                }
                return _itemID;
            }
            set { _itemID = value; }
        }

        private static ItemTypeIDParameter _itemTypeID = new ItemTypeIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static ItemTypeIDParameter ItemTypeID
        {
            get
            {
                if (_itemTypeID == null)
                {
                    _itemTypeID = new ItemTypeIDParameter();
                }
                return _itemTypeID;
            }
            set { _itemTypeID = value; }
        }

        private static JobActivityExecIDParameter _jobActivityExecID = new JobActivityExecIDParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static JobActivityExecIDParameter JobActivityExecID
        {
            get
            {
                if (_jobActivityExecID == null)
                {
                    _jobActivityExecID = new JobActivityExecIDParameter();
                }
                return _jobActivityExecID;
            }
            set { _jobActivityExecID = value; }
        }

        /// <summary>
        /// LotID and WaferID also appear in QuerySiteListLatestByActivityWaferLotQueryParameters,
        /// but each class keeps its own static field, so assigning one doesn't touch the other.
        /// </summary>
        private static LotIDParameter _lotID = new LotIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static LotIDParameter LotID
        {
            get
            {
                if (_lotID == null)
                {
                    _lotID = new LotIDParameter();
                }
                return _lotID;
            }
            set { _lotID = value; }
        }

        private static RecipeActivityExecIDParameter _recipeActivityExecID = new RecipeActivityExecIDParameter { Role = ParameterRole.SetVariables };
        [DataMember]
        public static RecipeActivityExecIDParameter RecipeActivityExecID
        {
            get
            {
                if (_recipeActivityExecID == null)
                {
                    _recipeActivityExecID = new RecipeActivityExecIDParameter();
                }
                return _recipeActivityExecID;
            }
            set { _recipeActivityExecID = value; }
        }

        private static SampleIDParameter _sampleID = new SampleIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static SampleIDParameter SampleID
        {
            get
            {
                // Example: after SampleID = null, reading SampleID stores and returns a new
                // SampleIDParameter, and reading again returns that same object.
                if (_sampleID == null)
                {
                    _sampleID = new SampleIDParameter();
                }
                return _sampleID;
            }
            set { _sampleID = value; }
        }

        private static WaferIDParameter _waferID = new WaferIDParameter { Role = ParameterRole.WhereClause };
        [DataMember]
        public static WaferIDParameter WaferID
        {
            get
            {
                if (_waferID == null)
                {
                    _waferID = new WaferIDParameter();
                }
                return _waferID;
            }
            // The setter accepts any value, including null, which the getter then replaces.
            set { _waferID = value; }
        }
    }
}
