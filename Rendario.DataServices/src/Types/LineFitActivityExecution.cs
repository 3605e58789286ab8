/*
 * Holds the serializable result of a line fit activity: a segment from a begin point to an end
 * point, a score, and result and input property strings. It also carries IsVisible, with a flag
 * recording whether it was assigned.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class LineFitActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.LineFit; }
		}

		[DataMember]
		private bool _isVisible;
      public LineFitActivityExecution()
         : base()
      {
      }

      /// <summary>
      /// Fills the segment, score and result text. InputProperties and IsVisible keep their
      /// defaults, so IsVisibleIsSet stays false.
      /// </summary>
      public LineFitActivityExecution(double beginX, double beginY, double endX, double endY, double score, string resultProperties)
         : base()
      {
         BeginX = beginX;
         BeginY = beginY;
         EndX = endX;
         EndY = endY;
         Score = score;
         ResultProperties = resultProperties;
      }

      #region

      /// <summary>
      /// These are plain auto-properties without IsSet flags, unlike the edge finder type, so an
      /// unassigned coordinate and an assigned zero look the same.
      /// </summary>
      [DataMember]
      public Double BeginX { get; set; }
      [DataMember]
      public Double BeginY { get; set; }
      [DataMember]
      public Double EndX { get; set; }
      [DataMember]
      public Double EndY { get; set; }
      [DataMember]
      public Double Score { get; set; }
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
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		#endregion
	}
}
