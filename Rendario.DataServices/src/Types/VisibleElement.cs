using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// <para>Controls whether an activity is visible to users</para>
    /// <para>Version Released: 4.12.3</para>
    /// </summary>
    /// <remarks>
    /// 4.12.3 : First Released Version. 
    /// </remarks>
    [DataContract]
    public class VisibleElement : IHasVisibility
    {
        /// <summary>
        /// Serialized directly so that deserialization does not go through the IsVisible setter and
        /// force IsVisibleIsSet to true.
        /// </summary>
        [DataMember]
        private bool _isVisible;

        /// <summary>
        /// <para>Determines if the visibility setting on this activity overrides the setting on a group of activities <see cref="GroupType"/> that it's part of.</para>
        /// <para>Version Released: 5.2.0</para>
        /// </summary>
        /// <remarks>
        /// 5.2.0 : First Released Version. 
        /// </remarks>
        [DataMember]
        public bool IsVisibleIsSet { get; set; }
        /// <summary>
        /// <para>Unique identifier for the Element (activity) that this object tells you about.</para>
        /// <para>Version Released: 4.12.3</para>
        /// </summary>
        /// <remarks>
        /// 4.12.3 : First Released Version.
        /// </remarks>
        [DataMember] 
        public DSID VisibleElementID { get; set; }
        /// <summary>
        /// <para>True to make this activity visible</para>
        /// <para>Version Released: 4.12.3</para>
        /// </summary>
        /// <remarks>
        /// 4.12.3 : First Released Version. (Default value = false)
        /// </remarks>
        [DataMember]
        public bool IsVisible 
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                // Assigning false still marks the setting as set, so an explicit false can be told
                // apart from the unset default.
                IsVisibleIsSet = true;
            }
        }

        /// <summary>
        /// The initializer runs in order, so IsVisibleIsSet is assigned last and replaces the true
        /// that the IsVisible setter just wrote. A null argument throws NullReferenceException.
        /// </summary>
        public static VisibleElement FromIHasVisibility(IHasVisibility v)
        {
            return new VisibleElement()
            {
                VisibleElementID = v.VisibleElementID,
                IsVisible = v.IsVisible,
                IsVisibleIsSet = v.IsVisibleIsSet
            };
        }


    }
}
