/*
 * Holds the serializable record of a patterning activity: timing, beam, scan, geometry, drift
 * correction, calibration, dose, pitch and pass settings. It also carries metadata, application
 * file data, a pattern type, and result and input property strings. Most settings have a private
 * data-member field behind a property whose setter also sets an internal IsSet flag, so consumers
 * can separate an explicitly assigned zero or false from a value never written. The three string
 * settings differ, because their setters ignore null and empty input. Only a parameterless
 * constructor exists, so callers fill the record property by property.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
   [DataContract]
   public class PatterningActivityExecution : ActivityExecution, IHasMetadata, IActivityExecutionExtended, IHasVisibility
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.Patterning; }
		}

		/// <summary>
		/// Backing value for IsVisible. Like the other private fields below, it is itself a data
		/// member, so it is serialized next to its property.
		/// </summary>
		[DataMember]
		private bool _isVisible;

		/// <summary>
		/// Stays at default(DateTimeOffset) until TimeInserted is assigned; TimeInsertedIsSet is
		/// how a reader tells that default from a real time.
		/// </summary>
		[DataMember]
		private DateTimeOffset _timeInserted;

		[DataMember]
		private DateTimeOffset _timeRetracted;

		[DataMember]
		private double _patternTime;

		[DataMember]
		private double _dwellTime;

		[DataMember]
		private double _requestedBeamCurrent;

		[DataMember]
		private String _scanDirection;

		[DataMember]
		private String _scanMethod;

		[DataMember]
		private double _sizeX;

		[DataMember]
		private double _sizeY;

		[DataMember]
		private double _sizeZ;

		[DataMember]
		private double _outerDiameter;

		[DataMember]
		private double _innerDiameter;

		[DataMember]
		private double _length;

		[DataMember]
		private double _overlap;

		[DataMember]
		private String _filepath;

		[DataMember]
		private bool _usedDriftCorrection;

		[DataMember]
		private double _driftCorrectionInterval;

		[DataMember]
		private double _cutEdgeCalibrationX;

		[DataMember]
		private double _cutEdgeCalibrationY;

		[DataMember]
		private double _arialDose;

		[DataMember]
		private double _pitchX;

		[DataMember]
		private double _pitchY;

		[DataMember]
		private double _refreshTime;

		[DataMember]
		private int _passCount;

		[DataMember]
		private int _multiPassCount;

		[DataMember]
		private double _defocus;

		[DataMember]
		private double _scanRatio;

		#region

		/// <summary>
		/// Metadata, result and input text, application file data and the pattern type are plain
		/// auto-properties with no IsSet flag. For these, null or the enum default is the only sign
		/// they were not filled.
		/// </summary>
		[DataMember]
		public Types.DsMetadata Metadata { get; set; }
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
			// Unlike the internal flags below, IsVisibleIsSet is public, so outside code can read
			// or reset it directly.
			set { _isVisible = value; IsVisibleIsSet = true; }
		}

		[DataMember]
		public PropertySet ApplicationFileData { get; set; }
		[DataMember]
		public PatternType PatternType { get; set; }
		/// <summary>
		/// The flag is internal yet a data member, so the assigned-or-not state is written out with
		/// the value when the object is serialized.
		/// </summary>
		[DataMember]
		internal bool TimeInsertedIsSet { get; set; }
		[DataMember]
		public DateTimeOffset TimeInserted
		{
			get { return _timeInserted; }
			// Any assignment marks the flag, even one that repeats the default: TimeInserted =
			// default(DateTimeOffset) still sets TimeInsertedIsSet to true.
			set { _timeInserted = value; TimeInsertedIsSet = true; }
		}

		[DataMember]
		internal bool TimeRetractedIsSet { get; set; }
		[DataMember]
		public DateTimeOffset TimeRetracted
		{
			get { return _timeRetracted; }
			set { _timeRetracted = value; TimeRetractedIsSet = true; }
		}

		[DataMember]
		internal bool PatternTimeIsSet { get; set; }
		[DataMember]
		public double PatternTime
		{
			get { return _patternTime; }
			set { _patternTime = value; PatternTimeIsSet = true; }
		}

		[DataMember]
		internal bool DwellTimeIsSet { get; set; }
		[DataMember]
		public double DwellTime
		{
			get { return _dwellTime; }
			// Example: DwellTime = 0 leaves _dwellTime at 0 but turns DwellTimeIsSet from false to
			// true.
			set { _dwellTime = value; DwellTimeIsSet = true; }
		}

		[DataMember]
		internal bool RequestedBeamCurrentIsSet { get; set; }
		[DataMember]
		public double RequestedBeamCurrent
		{
			get { return _requestedBeamCurrent; }
			set { _requestedBeamCurrent = value; RequestedBeamCurrentIsSet = true; }
		}

		[DataMember]
		internal bool ScanDirectionIsSet { get; set; }
		[DataMember]
		public String ScanDirection
		{
			get { return _scanDirection; }
			// Null or empty input is dropped without effect. After ScanDirection = "X", a later
			// ScanDirection = "" keeps "X" and the flag stays true. On a new object, ScanDirection
			// = null leaves the flag false.
			set { if (!string.IsNullOrEmpty(value)) { _scanDirection = value; ScanDirectionIsSet = true; } }
		}

		[DataMember]
		internal bool ScanMethodIsSet { get; set; }
		[DataMember]
		public String ScanMethod
		{
			get { return _scanMethod; }
			// Same rule as ScanDirection: only a non-empty string is stored and flagged, so the
			// value cannot be cleared through this setter.
			set { if (!string.IsNullOrEmpty(value)) { _scanMethod = value; ScanMethodIsSet = true; } }
		}

		[DataMember]
		internal bool SizeXIsSet { get; set; }
		[DataMember]
		public double SizeX
		{
			get { return _sizeX; }
			set { _sizeX = value; SizeXIsSet = true; }
		}

		[DataMember]
		internal bool SizeYIsSet { get; set; }
		[DataMember]
		public double SizeY
		{
			get { return _sizeY; }
			set { _sizeY = value; SizeYIsSet = true; }
		}

		[DataMember]
		internal bool SizeZIsSet { get; set; }
		[DataMember]
		public double SizeZ
		{
			get { return _sizeZ; }
			set { _sizeZ = value; SizeZIsSet = true; }
		}

		[DataMember]
		internal bool OuterDiameterIsSet { get; set; }
		[DataMember]
		public double OuterDiameter
		{
			get { return _outerDiameter; }
			set { _outerDiameter = value; OuterDiameterIsSet = true; }
		}

		[DataMember]
		internal bool InnerDiameterIsSet { get; set; }
		[DataMember]
		public double InnerDiameter
		{
			get { return _innerDiameter; }
			set { _innerDiameter = value; InnerDiameterIsSet = true; }
		}

		[DataMember]
		internal bool LengthIsSet { get; set; }
		[DataMember]
		public double Length
		{
			get { return _length; }
			set { _length = value; LengthIsSet = true; }
		}

		[DataMember]
		internal bool OverlapIsSet { get; set; }
		[DataMember]
		public double Overlap
		{
			get { return _overlap; }
			set { _overlap = value; OverlapIsSet = true; }
		}

		[DataMember]
		internal bool FilepathIsSet { get; set; }
		[DataMember]
		public String Filepath
		{
			get { return _filepath; }
			// Same non-empty rule as the scan strings. A whitespace-only path such as " " passes
			// IsNullOrEmpty, so it is stored and flagged.
			set { if (!string.IsNullOrEmpty(value)) { _filepath = value; FilepathIsSet = true; } }
		}

		[DataMember]
		internal bool UsedDriftCorrectionIsSet { get; set; }
		[DataMember]
		public bool UsedDriftCorrection
		{
			get { return _usedDriftCorrection; }
			// For this bool the flag is the only way to tell an explicit false from an unassigned
			// one, since both read false.
			set { _usedDriftCorrection = value; UsedDriftCorrectionIsSet = true; }
		}

		[DataMember]
		internal bool DriftCorrectionIntervalIsSet { get; set; }
		[DataMember]
		public double DriftCorrectionInterval
		{
			get { return _driftCorrectionInterval; }
			set { _driftCorrectionInterval = value; DriftCorrectionIntervalIsSet = true; }
		}

		[DataMember]
		internal bool CutEdgeCalibrationXIsSet { get; set; }
		[DataMember]
		public double CutEdgeCalibrationX
		{
			get { return _cutEdgeCalibrationX; }
			set { _cutEdgeCalibrationX = value; CutEdgeCalibrationXIsSet = true; }
		}

		[DataMember]
		internal bool CutEdgeCalibrationYIsSet { get; set; }
		[DataMember]
		public double CutEdgeCalibrationY
		{
			get { return _cutEdgeCalibrationY; }
			set { _cutEdgeCalibrationY = value; CutEdgeCalibrationYIsSet = true; }
		}

		[DataMember]
		internal bool ArialDoseIsSet { get; set; }
		[DataMember]
		public double ArialDose
		{
			get { return _arialDose; }
			set { _arialDose = value; ArialDoseIsSet = true; }
		}

		[DataMember]
		internal bool PitchXIsSet { get; set; }
		[DataMember]
		public double PitchX
		{
			get { return _pitchX; }
			set { _pitchX = value; PitchXIsSet = true; }
		}

		[DataMember]
		internal bool PitchYIsSet { get; set; }
		[DataMember]
		public double PitchY
		{
			get { return _pitchY; }
			set { _pitchY = value; PitchYIsSet = true; }
		}

		[DataMember]
		internal bool RefreshTimeIsSet { get; set; }
		[DataMember]
		public double RefreshTime
		{
			get { return _refreshTime; }
			set { _refreshTime = value; RefreshTimeIsSet = true; }
		}

		[DataMember]
		internal bool PassCountIsSet { get; set; }
		[DataMember]
		public int PassCount
		{
			get { return _passCount; }
			// PassCount and MultiPassCount are int, so an assigned 0 is indistinguishable from the
			// default except through their IsSet flags.
			set { _passCount = value; PassCountIsSet = true; }
		}

		[DataMember]
		internal bool MultiPassCountIsSet { get; set; }
		[DataMember]
		public int MultiPassCount
		{
			get { return _multiPassCount; }
			set { _multiPassCount = value; MultiPassCountIsSet = true; }
		}

		[DataMember]
		internal bool DefocusIsSet { get; set; }
		[DataMember]
		public double Defocus
		{
			get { return _defocus; }
			set { _defocus = value; DefocusIsSet = true; }
		}

		[DataMember]
		internal bool ScanRatioIsSet { get; set; }
		[DataMember]
		public double ScanRatio
		{
			get { return _scanRatio; }
			set { _scanRatio = value; ScanRatioIsSet = true; }
		}

		#endregion

      /// <summary>
      /// Sets no fields itself, so every flag starts false and every string starts null.
      /// </summary>
      public PatterningActivityExecution()
         : base()
      {
      }
   }
}
