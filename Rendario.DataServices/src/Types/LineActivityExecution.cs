/*
 * Line execution subtype that holds begin and end coordinates, raw result and input property
 * strings, and visibility.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class LineActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
    {
        internal override ActivityExecutionType ActivityExecutionType => ActivityExecutionType.Line;

        [DataMember]
        public double BeginX { get; set; }

        [DataMember]
        public double BeginY { get; set; }

        [DataMember]
        public double EndX { get; set; }

        [DataMember]
        public double EndY { get; set; }

        [DataMember]
        public string ResultProperties { get; set; }

        [DataMember]
        public string InputProperties { get; set; }

        /// <summary>
        /// Visibility is reported against this execution's own DSID.
        /// </summary>
        public DSID VisibleElementID => DSID;

        [DataMember]
        private bool _isVisible;

        [DataMember]
        public bool IsVisibleIsSet { get; set; }

        [DataMember]
        public bool IsVisible
        {
            get {  return _isVisible; }
            // Writing IsVisible, even with false, also sets IsVisibleIsSet, which records that a
            // value was given.
            set
            {
                _isVisible = value;
                IsVisibleIsSet = true;
            }
        }
    }
}
