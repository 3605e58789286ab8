/*
 * Models an instrument item whose descriptive fields travel over data contract. An IsActive flag
 * records whether it was ever assigned, and Save sends the instrument to the system service
 * through its session.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class Instrument : Item
    {
        [DataMember]
        public string InstrumentClass { get; set; }

        [DataMember]
        public string InstrumentModel { get; set; }

        [DataMember]
        public string InstrumentID { get; set; }

        [DataMember]
        public string ConfigurationName { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string SupportComputerName { get; set; }

        [DataMember]
        public string Manufacturer { get; set; }

        /// <summary>
        /// The backing field is serialized along with the flag below, so a receiver can tell an
        /// explicit false from the default false.
        /// </summary>
        [DataMember]
        bool _isActive;

        [DataMember]
        internal bool IsActiveIsSet { get; set; }

        [DataMember]
        public bool IsActive
        {
            get => _isActive;
            set
            {
                // Any assignment, even false, marks the value as set.
                _isActive = value;
                IsActiveIsSet = true;
            }
        }

        [DataMember]
        public string CommercialIDDescription { get; set; }


        /// <summary>
        /// New instruments start as UnspecifiedInstrument until a caller sets Type.
        /// </summary>
        public Instrument()
        {
            Type = ItemType.UnspecifiedInstrument;
        }

        /// <summary>
        /// Stores the DSID returned by SaveInstrument and clears IsDirty only after that call
        /// returns; if it throws, both keep their earlier values.
        /// </summary>
        public void Save()
        {
            // Delegate to the system service
            DSID = this.Service.SystemMethods.SaveInstrument(this, this.Service.SessionHandle);
            IsDirty = false;
        }
    }
}
