using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The KnownType entries let the property collection and its items be carried as data contract
    /// members.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ElementProperty))]
    [KnownType(typeof(ElementPropertyCollection))]
    public class SpearData
    {
        /// <summary>
        /// The element's ID in the database.
        /// </summary>
        [DataMember]
        public DSID ActivityExecID { get; set; }
        
        /// <summary>
        /// The name of the Activity Node that created this element.
        /// </summary>
        [DataMember]
        public string ActivityExecNodeName { get; set; }

        /// <summary>
        /// The friendly name of the SpearDB the element was inserted into.
        /// </summary>
        [DataMember]
        public string DbFriendlyName { get; set; }
        
        /// <summary>
        /// The exact date and time the element was inserted into the SpearDB.
        /// </summary>
        [DataMember]
        public DateTimeOffset RowInsDtm { get; set; }
        
        /// <summary>
        /// The name of the Activity Node that the element's recipe was read from.
        /// </summary>
        [DataMember]
        public string RecipeActivityExecNodeName { get; set; }
        
        /// <summary>
        /// The lot on which this element was collected on.
        /// </summary>
        [DataMember]
        public string LotID { get; set; }

        /// <summary>
        /// The wafer on which this element was collected on.
        /// </summary>
        [DataMember]
        public string WaferID { get; set; }

        /// <summary>
        /// The location within the wafer at which this element was collected on.
        /// </summary>
        [DataMember]
        public string LocationName { get; set; }

        // VALUES
        /// <summary>
        /// Flags whether or not the X value was set.
        /// </summary>
        [DataMember]
        internal bool XIsSet { get; set; }
        
        /// <summary>
        /// The X value for this element.
        /// </summary>
        internal double X
        {
            // Each coordinate is paired with an IsSet flag, so a real 0.0 can be told apart from a
            // value that was never given; the setter always raises the flag.
            get => _x;
            set
            {
                _x = value;
                XIsSet = true;
            }
        }
        /// <summary>
        /// The field itself is serialized, so on deserialization the value and its flag are
        /// restored separately without running the setter.
        /// </summary>
        [DataMember]
        private double _x;

        /// <summary>
        /// Flags whether or not the X offset value was set.
        /// </summary>
        [DataMember]
        internal bool OffsetXIsSet { get; set; }
        
        /// <summary>
        /// The X offset value for this element.
        /// </summary>
        internal double OffsetX
        {
            get => _offsetX;
            set
            {
                _offsetX = value;
                OffsetXIsSet = true;
            }
        }
        [DataMember]
        private double _offsetX;
        
        /// <summary>
        /// Flags whether or not the Y value was set.
        /// </summary>
        [DataMember]
        internal bool YIsSet { get; set; }
        
        /// <summary>
        /// The Y value for this element.
        /// </summary>
        internal double Y
        {
            get => _y;
            set
            {
                _y = value;
                YIsSet = true;
            }
        }
        [DataMember]
        private double _y;
        
        /// <summary>
        /// Flags whether or not the Y offset value was set.
        /// </summary>
        [DataMember]
        internal bool OffsetYIsSet { get; set; }
        
        /// <summary>
        /// The Y offset value for this element.
        /// </summary>
        internal double OffsetY
        {
            get => _offsetY;
            set
            {
                _offsetY = value;
                OffsetYIsSet = true;
            }
        }
        [DataMember]
        private double _offsetY;

        /// <summary>
        /// Starts out empty so that callers can add to it without a null check, though the setter
        /// may still put null in its place.
        /// </summary>
        private ElementPropertyCollection elementProperties = new ElementPropertyCollection();
        /// <summary>
        /// The extended properties for this element.
        /// </summary>
        [DataMember]
        public ElementPropertyCollection ElementProperties
        {
            get => elementProperties;
            set => elementProperties = value;
        }
        
        public SpearData()
        {
        }
    }
}
