#region Using Statements

using System.ComponentModel;
using System.Xml.Serialization;

#endregion

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The numbering starts at 3, and DataOperation (5) and MetrologySession (15) have the same
    /// names as entries in ActivityType and ActivityReportingRole but different numbers. Do not
    /// cast between these enums.
    /// </summary>
    public enum ActivityExecutionType : int
    {
        /// <summary>
        /// Used to tell system the ActivityExecutionType hasn't been set yet.
        /// </summary>
        [XmlEnumAttribute("Unknown")]
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Means the ActivityExecution Instrument Movement represents Stage Move.
        /// </summary>
        StageMove = 3,
        
        /// <summary>
        /// Means the ActivityExecution Instrument Movement represents Line Scan.
        /// </summary>
        Line = 4,
        
        /// <summary>
        /// Describes an ActivityExecution for which the raw data was not captured from the instrument, and further data management operations occurred at a later date. Examples include file import and database update.
        /// </summary>
        DataOperation = 5,
        
        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a GIS Insert/Retract activity.
        /// </summary>
        GisInsertRetract = 6,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a pattern activity.
        /// </summary>
        Patterning = 7,
                
        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a GIS Open/Close activity.
        /// </summary>
        GisOpenClose = 8,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a GIS Heat activity.
        /// </summary>
        GisHeat = 9,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a Match Image activity.
        /// </summary>
        MatchImage = 10,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents an Angle measurement.
        /// </summary>
        Angle = 11,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents an Edge Finder activity.
        /// </summary>
        EdgeFinder = 12,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a Line Fit measurement.
        /// </summary>
        LineFit = 13,

        /// <summary>
        /// Used to tell system the ActivityExecutionType represents a Alignment Action.
        /// </summary>
        AlignFeature = 14,

        /// <summary>
        /// Used to tell that this activity execution belongs to the allowed group types for SiteGroup entities.
        /// </summary>
        MetrologySession = 15,

        /// <summary>
        /// Used to tell that this activity execution belongs to the Annotation type.
        /// </summary>
        Annotation = 16,

        /// <summary>
        /// Used to tell that this activity execution belongs to the Rectangle type.
        /// </summary>
        Rectangle = 17,

        /// <summary>
        /// Used to tell that this activity execution belongs to the Polygon type.
        /// </summary>
        Polygon = 18
    }
}
