/*
 * Groups the set-variable parameters of an event-property query. Each parameter exists twice: as a
 * static field shared by every instance and exposed through a static property with a
 * null-rebuilding getter, and as a separate object the constructor creates and appends to the
 * inherited _paramsList. The two copies are distinct objects, so a value assigned through a static
 * property never reaches the _paramsList entry, and the reverse holds too. All of them start with
 * the SetVariables role except a replacement rebuilt by a getter.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.DataServices.Types.QueryTypes;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract()]
    public class QueryEventPropertyQueryParameters : QueryParameters
    {
        /// <summary>
        /// Static, so this one DBIDParameter with the SetVariables role is read and written by
        /// every instance of the class.
        /// </summary>
        private static DBIDParameter _dBID = new DBIDParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static DBIDParameter DBID
        {
            get
            {
                // A null assigned through the setter is not kept: the next read builds a new
                // DBIDParameter, but that replacement is created without the SetVariables role
                // being set.
                if (_dBID == null)
                {
                    _dBID = new DBIDParameter();
                }

                return _dBID;
            }
            // Replaces the shared object for every instance at once; the value is stored as given,
            // null included.
            set
            {
                _dBID = value;
            }
        }

        /// <summary>
        /// The EndDtm, EventPropertyTypeList, InstrumentConfigurationName and StartDtm pairs below
        /// follow the same shared-field and null-rebuild pattern as DBID.
        /// </summary>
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

        private static InstrumentConfigurationNameParameter _instrumentConfigurationName = new InstrumentConfigurationNameParameter() { Role = ParameterRole.SetVariables };
        [DataMember()]
        public static InstrumentConfigurationNameParameter InstrumentConfigurationName
        {
            get
            {
                if (_instrumentConfigurationName == null)
                {
                    _instrumentConfigurationName = new InstrumentConfigurationNameParameter();
                }

                return _instrumentConfigurationName;
            }
            set
            {
                _instrumentConfigurationName = value;
            }
        }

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
        /// Each call appends five new parameter objects, all given the SetVariables role, in the
        /// same order as the static properties above; none of them is a static instance.
        /// </summary>
        public QueryEventPropertyQueryParameters()
        {
            _paramsList.Add(new DBIDParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EndDtmParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new EventPropertyTypeListParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new InstrumentConfigurationNameParameter() { Role = ParameterRole.SetVariables });
            _paramsList.Add(new StartDtmParameter() { Role = ParameterRole.SetVariables });
        }
    }
}
