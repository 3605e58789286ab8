/*
 * Annotation execution subtype with a label, raw result and input property strings, and a
 * visibility flag tied to the execution's own DSID.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class AnnotationActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
    {
        internal override ActivityExecutionType ActivityExecutionType => ActivityExecutionType.Annotation;

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string ResultProperties { get; set; }

        [DataMember]
        public string InputProperties { get; set; }

        public DSID VisibleElementID => DSID;

        [DataMember]
        private bool _isVisible;

        [DataMember]
        public bool IsVisibleIsSet { get; set; }

        [DataMember]
        public bool IsVisible
        {
            get { return _isVisible; }
            // Any assignment, including false, sets IsVisibleIsSet, so an explicit false can be
            // told apart from the default.
            set
            {
                _isVisible = value;
                IsVisibleIsSet = true;
            }
        }
    }
}
