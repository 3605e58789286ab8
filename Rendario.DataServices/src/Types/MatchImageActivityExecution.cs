/*
 * Holds the serializable result of an image match activity: a score threshold, a scale, and result
 * and input property strings. Visibility is tracked through IsVisible and IsVisibleIsSet.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class MatchImageActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.MatchImage; }
		}

		[DataMember]
		private bool _isVisible;
      public MatchImageActivityExecution()
         : base()
      {
      }

      /// <summary>
      /// Sets the threshold, scale and result text only; InputProperties remains null until
      /// assigned.
      /// </summary>
      public MatchImageActivityExecution(double scoreThreshold, double scale, string resultProperties)
         : base()
      {
         ScoreThreshold = scoreThreshold;
         Scale = scale;
         ResultProperties = resultProperties;
      }

      #region

      [DataMember]
      public Double ScoreThreshold { get; set; }
      [DataMember]
      public Double Scale { get; set; }
      [DataMember]
      public String ResultProperties { get; set; }

      [DataMember]
      public String InputProperties { get; set; }

		public DSID VisibleElementID
		{
			get { return this.DSID; }
		}

		[DataMember]
		public bool IsVisibleIsSet { get; set; }
		[DataMember]
		public bool IsVisible
		{
			get { return _isVisible; }
			// Assigning IsVisible, even to false, turns IsVisibleIsSet on; only a direct write to
			// IsVisibleIsSet turns it back off.
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		#endregion
	}
}
