/*
 * Identifies an event property type either by its own ID or by the triple of instrument ID, event
 * type name and property name. Construction is rejected when neither form is complete. Both
 * validating constructors set their fields first and then call IsValid, which decides which form
 * applies and builds the error text.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class InstrumentEventPropertyTypeIdentifier
    {
        [DataMember] public DSID EventPropertyTypeID { get; set; }
        [DataMember] public DSID InstrumentID { get; set; }
        [DataMember] public string EventTypeName { get; set; }
        [DataMember] public string EventPropertyTypeName { get; set; }

        /// <summary>
        /// Performs no validation, so an instance built this way may hold neither form.
        /// </summary>
        public InstrumentEventPropertyTypeIdentifier() { }

        public InstrumentEventPropertyTypeIdentifier(DSID eventPropertyTypeID)
        {
            EventPropertyTypeID = eventPropertyTypeID;
            string message;
            if (!IsValid(out message))
            {
                throw new ArgumentException(string.Format("eventPropertyTypeID must contain a valid identifier. {0}", message), "eventPropertyTypeID");
            }
        }

        public InstrumentEventPropertyTypeIdentifier(DSID instrumentID, string eventTypeName, string eventPropertyTypeName)
        {
            InstrumentID = instrumentID;
            EventTypeName = eventTypeName;
            EventPropertyTypeName = eventPropertyTypeName;
            string message;
            if (!IsValid(out message))
            {
                throw new ArgumentException(message);
            }
        }

        internal bool IsValid(out string validationMessage)
        {
            validationMessage = string.Empty;
            // A non-empty ID is enough on its own; the other three fields are then ignored even if
            // only some are set.
            if (!DSID.IsNullOrEmpty(EventPropertyTypeID)) return true;

            if (!DSID.IsNullOrEmpty(InstrumentID) && !string.IsNullOrEmpty(EventTypeName) &&
               !string.IsNullOrEmpty(EventPropertyTypeName))
                return true;

            // For example, an instrument ID with only EventTypeName set to Run yields the values [
            // the ID, Run, <missing> ].
            validationMessage = string.Format(
                "No EventPropertyTypeID so requires [InstrumentID, EventTypeName, EventPropertyTypeName]. But found values: [ {0}, {1}, {2} ]",
                DSID.IsNullOrEmpty(InstrumentID) ? "<missing>" : InstrumentID.ToString(),
                string.IsNullOrEmpty(EventTypeName) ? "<missing>" : EventTypeName,
                string.IsNullOrEmpty(EventPropertyTypeName) ? "<missing>" : EventPropertyTypeName
                );
            return false;
        }
    }
}
