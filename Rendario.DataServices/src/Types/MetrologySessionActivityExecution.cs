/*
 * Metrology session execution subtype that carries the job status time, the job node name, the job
 * activity type and visibility.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class MetrologySessionActivityExecution : ActivityExecution, IHasVisibility
    {
        private string _jobActivityTypeLabel;

        internal override ActivityExecutionType ActivityExecutionType => ActivityExecutionType.MetrologySession;

        [DataMember]
        public DateTimeOffset JobStatusDtm { get; set; }

        [DataMember]
        public string JobNodeName { get; set; }

        [DataMember]
        public ActivityType JobActivityType { get; set; }

        /// <summary>
        /// Returns a string representation in the service level and is here for convinence at the consumer level of the data model.
        /// </summary>
        [DataMember]
        public string JobActivityTypeLabel
        {
            get
            {
                // The getter always rebuilds the label from JobActivityType. A value assigned
                // through the setter, for example by deserialization, is therefore overwritten on
                // the next read.
                _jobActivityTypeLabel = JobActivityType.ToString();
                return _jobActivityTypeLabel;
            }
            set
            {
                _jobActivityTypeLabel = value;
            }
        }

        public DSID VisibleElementID => DSID;

        [DataMember]
        private bool _isVisible;

        [DataMember]
        public bool IsVisibleIsSet { get; set; }

        [DataMember]
        public bool IsVisible
        {
            get { return _isVisible; }
            // As in the other visible types, setting IsVisible also marks IsVisibleIsSet as true.
            set
            {
                _isVisible = value;
                IsVisibleIsSet = true;
            }
        }
    }
}
