/*
 * Holds the serializable result of a rectangle activity: a top-left corner, width, height,
 * rotation, and result and input property strings. IsVisible is tracked by a flag that records
 * whether it was assigned.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class RectangleActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.Rectangle; }
		}

		[DataMember]
		private bool _isVisible;
      public RectangleActivityExecution()
         : base()
      {
      }

      /// <summary>
      /// Fills the geometry and result text, while InputProperties stays null. Values are stored as
      /// given with no range check, so a negative width passes through unchanged.
      /// </summary>
      public RectangleActivityExecution(double topLeftX, double topLeftY, double width, double height, double rotation, string resultProperties)
         : base()
      {
         TopLeftX = topLeftX;
         TopLeftY = topLeftY;
         Width = width;
         Height = height;
         Rotation = rotation;
         ResultProperties = resultProperties;
      }

      #region

      [DataMember]
      public Double TopLeftX { get; set; }
      [DataMember]
      public Double TopLeftY { get; set; }
      [DataMember]
      public Double Width { get; set; }
      [DataMember]
      public Double Height { get; set; }
      [DataMember]
      public Double Rotation { get; set; }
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
			// Writing IsVisible, even as false, sets IsVisibleIsSet; VisibleElementID simply
			// returns the inherited DSID.
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		#endregion
	}
}
