/*
 * Holds the serializable result of an angle measurement activity: an intersection point, the
 * angle, optional endpoints for two lines, edge and wedge kinds, and property strings. Its kind is
 * reported through the ActivityExecutionType override. Visibility is exposed through
 * IHasVisibility, with a flag that records whether IsVisible was ever assigned.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class AngleActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			// Fixed for each subclass; this value identifies the record as an angle execution.
			get { return Rendario.DataServices.Types.ActivityExecutionType.Angle; }
		}

		[DataMember]
		private bool _isVisible;
      public AngleActivityExecution()
         : base()
      {
      }

      /// <summary>
      /// Sets the intersection, angle and result text. The eight line endpoint coordinates stay
      /// null, and InputProperties stays null until it is assigned separately.
      /// </summary>
      public AngleActivityExecution(double intersectionX, double intersectionY, double angle, string resultProperties)
         : base()
      {
         IntersectionX = intersectionX;
         IntersectionY = intersectionY;
         Angle = angle;
         ResultProperties = resultProperties;
      }

      #region

      [DataMember]
      public Double IntersectionX { get; set; }
      [DataMember]
      public Double IntersectionY { get; set; }
      [DataMember]
      public Double Angle { get; set; }
      [DataMember]
      public Double? Line1BeginX { get; set; }
      [DataMember]
      public Double? Line1BeginY { get; set; }
      [DataMember]
      public Double? Line1EndX { get; set; }
      [DataMember]
      public Double? Line1EndY { get; set; }
      [DataMember]
      public Double? Line2BeginX { get; set; }
      [DataMember]
      public Double? Line2BeginY { get; set; }
      [DataMember]
      public Double? Line2EndX { get; set; }
      [DataMember]
      public Double? Line2EndY { get; set; }
      [DataMember]
      public AngleEdgeType Line1EdgeType { get; set; }
      [DataMember]
      public AngleEdgeType Line2EdgeType { get; set; }
      [DataMember]
      public AngleWedgeType AngleWedgeType { get; set; }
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
			// Any assignment, even false, sets IsVisibleIsSet, so readers can tell an explicit
			// false from the default.
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		#endregion
	}
}
