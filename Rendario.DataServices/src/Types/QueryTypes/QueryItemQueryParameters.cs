/*
 * Defines the filters for an item query: eight parameter kinds, all tagged with the WhereClause
 * role. Each kind exists twice. A static field holds one shared instance, reached through a static
 * property that every object of the class sees. The constructor also puts a fresh instance of each
 * kind into the inherited _paramsList, and only those list entries are what enumeration and Count
 * report. Replacing a static property therefore leaves the list of an object that was already
 * built unchanged. List order matches the property order.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// The parameters an object carries are stored in the base class list.
    /// </summary>
    [DataContractAttribute()]
    public class QueryItemQueryParameters : QueryParameters
    {
        /// <summary>
        /// Created once by the type initializer with the WhereClause role, then shared by every
        /// object of this class.
        /// </summary>
        private static Container_CustomUniqueIdParameter _container_CustomUniqueId = new Container_CustomUniqueIdParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static Container_CustomUniqueIdParameter Container_CustomUniqueId
        {
            // Builds a new instance only after a caller has assigned null. The new object is
            // created without setting Role, so it keeps whatever Role the parameter type starts
            // with.
            get
            {
                if (_container_CustomUniqueId == null)
                {
                    _container_CustomUniqueId = new Container_CustomUniqueIdParameter();
                }
                return _container_CustomUniqueId;
            }
            // Swaps the instance for every caller at once. Entries already in any _paramsList are
            // separate objects and keep their state.
            set { 
                _container_CustomUniqueId = value; 
            }
        }

        private static DescriptionParameter _description = new DescriptionParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static DescriptionParameter Description
        {
            get
            {
                if (_description == null)
                {
                    _description = new DescriptionParameter();
                }
                return _description;
            }
            set { 
                _description = value; 
            }
        }

        /// <summary>
        /// The member and type names end in "ID" here but in "Id" on Container_CustomUniqueId, so
        /// callers must use each spelling exactly as written.
        /// </summary>
        private static Item_CustomUniqueIDParameter _item_CustomUniqueID = new Item_CustomUniqueIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static Item_CustomUniqueIDParameter Item_CustomUniqueID
        {
            get
            {
                if (_item_CustomUniqueID == null)
                {
                    _item_CustomUniqueID = new Item_CustomUniqueIDParameter();
                }
                return _item_CustomUniqueID;
            }
            set { 
                _item_CustomUniqueID = value; 
            }
        }

        private static ItemTypeParameter _itemType = new ItemTypeParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ItemTypeParameter ItemType
        {
            get
            {
                if (_itemType == null)
                {
                    _itemType = new ItemTypeParameter();
                }
                return _itemType;
            }
            set { 
                _itemType = value; 
            }
        }

        private static ItemTypeIDParameter _itemTypeID = new ItemTypeIDParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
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
            set { 
                _itemTypeID = value; 
            }
        }

        private static JobNumberIdentifierParameter _jobNumberIdentifier = new JobNumberIdentifierParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static JobNumberIdentifierParameter JobNumberIdentifier
        {
            get
            {
                if (_jobNumberIdentifier == null)
                {
                    _jobNumberIdentifier = new JobNumberIdentifierParameter();
                }
                return _jobNumberIdentifier;
            }
            set { 
                _jobNumberIdentifier = value; 
            }
        }

        private static ObservedDtmParameter _observedDtm = new ObservedDtmParameter() { Role = ParameterRole.WhereClause };
        [DataMemberAttribute()]
        public static ObservedDtmParameter ObservedDtm
        {
            get
            {
                if (_observedDtm == null)
                {
                    _observedDtm = new ObservedDtmParameter();
                }
                return _observedDtm;
            }
            set { 
                _observedDtm = value; 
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
        /// Each call adds eight new parameter objects, so every instance owns its own entries. For
        /// example, new QueryItemQueryParameters().Count returns 8, and enumeration yields the
        /// Container_CustomUniqueId entry first and UserName last.
        /// </summary>
        public QueryItemQueryParameters()
            : base()
        {
            // These entries are distinct from the static instances: state changed on a list entry
            // is not seen through the static property, and the reverse is also true.
            _paramsList.Add(new Container_CustomUniqueIdParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new DescriptionParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new Item_CustomUniqueIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ItemTypeParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ItemTypeIDParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new JobNumberIdentifierParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new ObservedDtmParameter() { Role = ParameterRole.WhereClause });
            _paramsList.Add(new UserNameParameter() { Role = ParameterRole.WhereClause });
        }
    }
}
