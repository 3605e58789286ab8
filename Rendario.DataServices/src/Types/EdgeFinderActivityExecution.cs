/*
 * Holds the serializable result of an edge finder activity: the begin and end points of an edge
 * pair, plus result and input property strings. Each coordinate lives in a private data-member
 * field behind a property. That property's setter also raises a matching internal IsSet flag, so
 * an assigned zero coordinate can be told apart from one left at its default.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public class EdgeFinderActivityExecution : ActivityExecution, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.EdgeFinder; }
		}

		[DataMember]
		private double _edgePairBeginX;

		[DataMember]
		private double _edgePairBeginY;

		[DataMember]
		private double _edgePairEndX;

		[DataMember]
		private double _edgePairEndY;

		[DataMember]
		private bool _isVisible;
      public EdgeFinderActivityExecution()
         : base()
      {
      }

      /// <summary>
      /// Assigns through the properties, so all four coordinate IsSet flags end up true; the
      /// parameterless constructor leaves them false.
      /// </summary>
      public EdgeFinderActivityExecution(double edgePairBeginX, double edgePairBeginY, double edgePairEndX, double edgePairEndY, string resultProperties)
         : base()
      {
         EdgePairBeginX = edgePairBeginX;
         EdgePairBeginY = edgePairBeginY;
         EdgePairEndX = edgePairEndX;
         EdgePairEndY = edgePairEndY;
         ResultProperties = resultProperties;
      }

      #region

      /// <summary>
      /// The flag is internal yet a data member, so it is written out with serialized data while
      /// staying hidden from code outside the assembly.
      /// </summary>
      [DataMember]
      internal bool EdgePairBeginXIsSet { get; set; }
      [DataMember]
      public Double EdgePairBeginX
		{
			get { return _edgePairBeginX; }
			set { _edgePairBeginX = value; EdgePairBeginXIsSet = true; }
		}

		[DataMember]
		internal bool EdgePairBeginYIsSet { get; set; }
		[DataMember]
		public Double EdgePairBeginY
		{
			get { return _edgePairBeginY; }
			set { _edgePairBeginY = value; EdgePairBeginYIsSet = true; }
		}

		[DataMember]
		internal bool EdgePairEndXIsSet { get; set; }
		[DataMember]
		public Double EdgePairEndX
		{
			get { return _edgePairEndX; }
			set { _edgePairEndX = value; EdgePairEndXIsSet = true; }
		}

		[DataMember]
		internal bool EdgePairEndYIsSet { get; set; }
		[DataMember]
		public Double EdgePairEndY
		{
			get { return _edgePairEndY; }
			set { _edgePairEndY = value; EdgePairEndYIsSet = true; }
		}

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
			// Follows the same pattern as the coordinates: any assignment marks IsVisibleIsSet.
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		#endregion
	}
}
