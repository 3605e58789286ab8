/*
 * Serializable record of one feature alignment step, with a visibility value whose setter also
 * records that visibility was chosen.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Record of a feature alignment step, holding only a scale besides the property strings and
    /// visibility.
    /// </summary>
    [DataContract]
    public class AlignFeatureActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.AlignFeature; }
		}

		/// <summary>
		/// The backing field is serialized as well as the IsVisible property that wraps it.
		/// </summary>
		[DataMember]
		private bool _isVisible;
      public AlignFeatureActivityExecution()
         : base()
      {
      }

      /// <summary>
      /// Leaves InputProperties null and IsVisibleIsSet false. Scale has no IsSet flag, so a scale
      /// of 0 reads the same as one never given.
      /// </summary>
      public AlignFeatureActivityExecution(double scale, string resultProperties)
         : base()
      {
         Scale = scale;
         ResultProperties = resultProperties;
      }

      #region

      [DataMember]
      public Double Scale { get; set; }
      [DataMember]
      public String ResultProperties { get; set; }

      [DataMember]
      public String InputProperties { get; set; }

		public DSID VisibleElementID
		{
			// Visibility is keyed by this record's own DSID.
			get { return this.DSID; }
		}

		[DataMember]
		public bool IsVisibleIsSet { get; set; }
		[DataMember]
		public bool IsVisible
		{
			get { return _isVisible; }
			// Assigning false still raises IsVisibleIsSet, so a hidden record differs from one
			// never given a visibility. Nothing here clears the flag.
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		#endregion
	}
}
