using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// <para>Controls the BeamType (if applicable)</para>
    /// <para>Version Released: 4.12.3</para>
    /// </summary>
    /// <remarks>
    /// 4.12.3 : First Released Version. 
    /// </remarks>
    [DataContract]
    public class BeamControl
    {
        /// <summary>
        /// Serialized directly so that the IsSet flag is not raised when the value is restored
        /// through the public setter.
        /// </summary>
        [DataMember]
        private double _beamCurrent = new double();
        [DataMember]
        private double _accelerationVoltage = new double();

        /// <summary>
        /// <para>The electron source technology requested for imaging.</para>
        /// <para>Version Released: 4.12.3</para>
        /// </summary>
        /// <remarks>
        /// 4.12.3 : First Released Version.
        /// </remarks>
        [DataMember]
        public BeamType BeamType { get; set; }
        /// <summary>
        /// <para>Identifies whether BeamCurrent is a null value.</para>
        /// <para>Version Released: 5.2.0</para>
        /// </summary>
        /// <remarks>
        /// 5.2.0 : First Released Version. 
        /// </remarks>
        [DataMember]
        internal bool BeamCurrentIsSet { get; set; }
        /// <summary>
        /// <para>Controls the beam current of a particle beam in Ampere [A].</para>
        /// <para>Version Released: 4.12.3</para>
        /// </summary>
        /// <remarks>
        /// 4.12.3 : First Released Version.
        /// </remarks>
        [DataMember]
        public double BeamCurrent 
        { 
            get
            {
                return _beamCurrent;   
            }
            set 
            { 
                // Any assignment, including 0, marks the value as set. Nothing here clears the
                // flag again.
                _beamCurrent = value;
                this.BeamCurrentIsSet = true;
            }
        }
        /// <summary>
        /// <para>Identifies whether AccelerationVoltage is a null value.</para>
        /// <para>Version Released: 5.2.0</para>
        /// </summary>
        /// <remarks>
        /// 5.2.0 : First Released Version. 
        /// </remarks>
        [DataMember]
        internal bool AccelerationVoltageIsSet { get; set; }
        /// <summary>
        /// <para>Controls the final acceleration voltage between the emitter and the anode electrons of a particle beam in Volt [V].</para>
        /// <para>Version Released: 4.12.3</para>
        /// </summary>
        /// <remarks>
        /// 4.12.3 : First Released Version.
        /// </remarks>
        [DataMember]
        public double AccelerationVoltage
        {
            get
            {
                return _accelerationVoltage;
            }
            set
            {
                // Same rule as BeamCurrent: any assignment, including 0, marks the value as set.
                _accelerationVoltage = value;
                this.AccelerationVoltageIsSet = true;
            }
        }
    }
}
