/*
 * Holds the serializable record of a polygon activity, with the polygon geometry kept as one
 * string, PolygonXml, which is not parsed here.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Implements IHasVisibility but not IActivityExecutionExtended, and carries no result or input
    /// property strings.
    /// </summary>
    [DataContract]
    public class PolygonActivityExecution : ActivityExecution, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.Polygon; }
		}

		[DataMember]
		private bool _isVisible;
      public PolygonActivityExecution()
         : base()
      {
      }

      #region

      [DataMember]
      public String PolygonXml { get; set; }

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
