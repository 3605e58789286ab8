using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// <para>An Activity is template for an actvity execution to be run through the SCAN framework. An Activity is not change-tracked. You must call the SaveActivity() service method to save any changes to the Activity (which is "upserted" -- i.e. will be updated if it already exists or inserted if it's new).</para>
    /// <para>Version Released: 4.12.2</para>
    /// </summary>
    /// <remarks>
    /// 4.12.2 : First Released Version. 
    /// </remarks>
    [DataContract]
    public class Activity : Element
    {
        /// <summary>
        /// Identifies this element to the shared Element machinery as an Activity.
        /// </summary>
        internal override ElementType ElementType { get { return ElementType.Activity; } }

        /// <summary>
        /// <para>The type of activity execution that this activity can be used to instantiate and run.</para>
        /// <para>Version Released: 4.12.2</para>
        /// </summary>
        /// <remarks>
        /// 4.12.2 : First Released Version. 
        /// </remarks>
        [Obsolete("This Property has been replaced by ActivityReportingRole and the ability to specify Activity derivations.", false)]
        [DataMember]
        public ActivityType ActivityType { get; set; }
        /// <summary>
        /// <para>Contains a system-wide unique identifier for an Activity. The Name property is only required to be unique within the scope of the Instrument where it is used or the Software where it is executed. </para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public string UniqueName { get; set; }
        /// <summary>
        /// <para>Specifies whether the Activity can run only under the control of software or under the control of an external client. For example, a Scan Activity would be run by a client, whereas autofocus Activity would be run by Software.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public ActivityReportingRole ReportingRole { get; set; }
        /// <summary>
        /// <para>Denotes the scope of the software (if any) that can run this Activity. If BasedOnActivity is not null, this value must match the value on that Activity. If there is no BasedOnActivity, then this value can only be changed by a <i>super user</i>.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public SoftwareType ApplicationScope { get; set; }
        /// <summary>
        /// Serialized cache for BasedOnActivity, filled on first access from BasedOnActivityDSID.
        /// </summary>
        [DataMember]
        private Activity _basedOnActivity;

        /// <summary>
        /// <para>Ties this Activity to another Activity that serves as a baseline from which this Activity is derived.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        internal DSID BasedOnActivityDSID { get; set; }

        /// <summary>
        /// <para>Indicates if the Activity can be queued for execution. If a newly installed software Activity is available but has not yet been made s visible to a Scan application, its IsActive flag's value can be false until new versions of Scan applications are released that are aware of the new Activity semantics. </para>
        /// <para>Version Released: v5.3.3</para>
        /// </summary>
        /// <remarks>
        /// v5.3.3 : First Released Version. (Default value = true)
        /// </remarks>
        private bool? isActive;
        [DataMember]
        public bool? IsActive
        {
            // An unset value reads as true, so an Activity that never had IsActive assigned counts
            // as active.
            get { return isActive ?? true; }
            set { isActive = value; }
        }

        [DataMember]
        public VisibilityProfileType? VisibilityProfileType { get; set; }

        #region methods

        /// <summary>
        /// Lazy load: the first get with a non-empty DSID calls the service and caches the result.
        /// An empty DSID returns null without calling it. While the cache is null, every get calls
        /// the service again.
        /// </summary>
        public Activity BasedOnActivity
        {
            get
            {
                if (_basedOnActivity == null)
                {
                    if (BasedOnActivityDSID != DSID.Empty)
                    {
                        _basedOnActivity = DSInstance.Service.ActivityMethods.GetActivity(BasedOnActivityDSID);
                    }
                }
                return _basedOnActivity;
            }
            // Setting the value does not update BasedOnActivityDSID, so the two can disagree.
            set { _basedOnActivity = value; }
        }
        #endregion
    }
}
