/*
 * Groups the set-variable parameters for an event-property summary query, offering single-value,
 * id-list and list forms for both event property types and instruments. Every parameter lives in
 * two places: a static field exposed by a static property and shared by all instances, and a
 * separate object the constructor creates and adds to the inherited _paramsList. Because the
 * copies are distinct, changing one never updates the other. Nothing here forces a caller to fill
 * only one of the single, id-list or list forms.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class QueryEventPropertySummaryQueryParameters : QueryParameters
    {
        /// <summary>
        /// The field initializer gives the SetVariables role once for the type; all instances read
        /// and write this same object.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static DBIDParameter DBID
        {
            get
            {
                // Only reached after null was assigned through the setter; the rebuilt
                // DBIDParameter is created without the SetVariables role being set.
                if (_dBID == null)
                {
                    _dBID = new DBIDParameter();
                }

                return _dBID;
            }
            // No validation: any value, null included, becomes the shared parameter for all
            // instances at once.
            set
            {
                _dBID = value;
            }
        }

        private static EndDtmParameter _endDtm = new EndDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static EndDtmParameter EndDtm
        {
            get
            {
                if (_endDtm == null)
                {
                    _endDtm = new EndDtmParameter();
                }

                return _endDtm;
            }
            set
            {
                _endDtm = value;
            }
        }

        /// <summary>
        /// EventPropertyTypeID and EventPropertyTypeIDList are kept side by side as separate
        /// parameters; nothing in this class relates one value to the other.
        /// </summary>
        private static EventPropertyTypeIDParameter _eventPropertyTypeID = new EventPropertyTypeIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static EventPropertyTypeIDParameter EventPropertyTypeID
        {
            get
            {
                if (_eventPropertyTypeID == null)
                {
                    _eventPropertyTypeID = new EventPropertyTypeIDParameter();
                }

                return _eventPropertyTypeID;
            }
            set
            {
                _eventPropertyTypeID = value;
            }
        }

        private static EventPropertyTypeIDListParameter _eventPropertyTypeIDList = new EventPropertyTypeIDListParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static EventPropertyTypeIDListParameter EventPropertyTypeIDList
        {
            get
            {
                if (_eventPropertyTypeIDList == null)
                {
                    _eventPropertyTypeIDList = new EventPropertyTypeIDListParameter();
                }

                return _eventPropertyTypeIDList;
            }
            set
            {
                _eventPropertyTypeIDList = value;
            }
        }

        /// <summary>
        /// EventPropertyTypeList is a third, separately typed parameter next to the id and id-list
        /// forms, with its own shared field.
        /// </summary>
        private static EventPropertyTypeListParameter _eventPropertyTypeList = new EventPropertyTypeListParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static EventPropertyTypeListParameter EventPropertyTypeList
        {
            get
            {
                if (_eventPropertyTypeList == null)
                {
                    _eventPropertyTypeList = new EventPropertyTypeListParameter();
                }

                return _eventPropertyTypeList;
            }
            set
            {
                _eventPropertyTypeList = value;
            }
        }

        /// <summary>
        /// InstrumentID, InstrumentIDList and InstrumentList mirror the event property type trio:
        /// three independent parameters, each with its own shared static field and null-rebuilding
        /// getter.
        /// </summary>
        private static InstrumentIDParameter _instrumentID = new InstrumentIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static InstrumentIDParameter InstrumentID
        {
            get
            {
                if (_instrumentID == null)
                {
                    _instrumentID = new InstrumentIDParameter();
                }

                return _instrumentID;
            }
            set
            {
                _instrumentID = value;
            }
        }

        private static InstrumentIDListParameter _instrumentIDList = new InstrumentIDListParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static InstrumentIDListParameter InstrumentIDList
        {
            get
            {
                if (_instrumentIDList == null)
                {
                    _instrumentIDList = new InstrumentIDListParameter();
                }

                return _instrumentIDList;
            }
            set
            {
                _instrumentIDList = value;
            }
        }

        private static InstrumentListParameter _instrumentList = new InstrumentListParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static InstrumentListParameter InstrumentList
        {
            get
            {
                if (_instrumentList == null)
                {
                    _instrumentList = new InstrumentListParameter();
                }

                return _instrumentList;
            }
            set
            {
                _instrumentList = value;
            }
        }

        /// <summary>
        /// StartDtm pairs with EndDtm above; no check in this class orders the two values.
        /// </summary>
        private static StartDtmParameter _startDtm = new StartDtmParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static StartDtmParameter StartDtm
        {
            get
            {
                if (_startDtm == null)
                {
                    _startDtm = new StartDtmParameter();
                }

                return _startDtm;
            }
            set
            {
                _startDtm = value;
            }
        }

        /// <summary>
        /// Appends nine new objects, each given SetVariables, in the same order as the static
        /// properties; they never alias the static instances.
        /// </summary>
        public QueryEventPropertySummaryQueryParameters()
        {
            // DBIDParameter's own constructor sets only _name and _id, so the role has to be
            // supplied in this initializer.
            _paramsList.Add(new DBIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EndDtmParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EventPropertyTypeIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EventPropertyTypeIDListParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EventPropertyTypeListParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new InstrumentIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new InstrumentIDListParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new InstrumentListParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new StartDtmParameter() { Role = ParameterRole.SetVariables });
        }
    }
}
