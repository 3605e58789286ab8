/*
 * Models one execution of an activity version as a data contract that the service saves and
 * updates. The setters enforce rules between members. ActivityVersion and ActivityVersionNode
 * exclude each other. Each replaced non-empty Status is pushed into StatusHistory, and
 * StatusUpdateCount counts those moves. Location acts as a single-entry view over Locations, and
 * assigning ChildActivityExecutions sets every child's parent. Subclasses override
 * ActivityExecutionType, which feeds the serialized ActivityExecutionTypeID. Save and UpdateStatus
 * pass the object to the service's activity methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    // DataContractSerializer accepts a derived type in a base-typed member only if that type is
    // listed. So each location type and execution subclass that may be sent must appear here.
    [DataContract]
    [KnownType(typeof(Locator))]
    [KnownType(typeof(LocationBase))]
    [KnownType(typeof(Location))]
    [KnownType(typeof(LocationXY))]
    [KnownType(typeof(LocationXYZ))]
    [KnownType(typeof(LocationXYZRTT))]
    [KnownType(typeof(LocationSite))]
    [KnownType(typeof(LocationEnumerated))]
    [KnownType(typeof(LocationIndexed))]
    [KnownType(typeof(LocationRowColumn))]
    [KnownType(typeof(LocationMetrologyPoint))]
    [KnownType(typeof(LocationCollection))]
    [KnownType(typeof(LocationCollectionXY))]
    [KnownType(typeof(LocationCollectionXYZ))]
    [KnownType(typeof(LocationCollectionXYZRTT))]
    [KnownType(typeof(LocationCollectionEnumerated))]
    [KnownType(typeof(LocationCollectionIndexed))]
    [KnownType(typeof(LocationCollectionRowColumn))]
    [KnownType(typeof(LocationCollectionMetrologyPoint))]
    [KnownType(typeof(LocationCollectionRegionOfInterest))]
    [KnownType(typeof(LocationCollectionDefect))]
    [KnownType(typeof(LineActivityExecution))]
    [KnownType(typeof(AnnotationActivityExecution))]
    [KnownType(typeof(DataOperationActivityExecution))]
    [KnownType(typeof(GisActivityExecution))]
    [KnownType(typeof(GisInsertRetractActivityExecution))]
    [KnownType(typeof(GisOpenCloseActivityExecution))]
    [KnownType(typeof(GisHeatActivityExecution))]
    [KnownType(typeof(PatterningActivityExecution))]
    [KnownType(typeof(MatchImageActivityExecution))]
    [KnownType(typeof(AngleActivityExecution))]
    [KnownType(typeof(RectangleActivityExecution))]
    [KnownType(typeof(EdgeFinderActivityExecution))]
    [KnownType(typeof(LineFitActivityExecution))]
    [KnownType(typeof(AlignFeatureActivityExecution))]
    [KnownType(typeof(MetrologySessionActivityExecution))]
    [KnownType(typeof(ItemOrientation))]
    [KnownType(typeof(PolygonActivityExecution))]
    public partial class ActivityExecution : Element, ISaveable, IDeletable
    {
        // At most one of these two fields is non-null, because the property setters throw on an
        // attempt to set both.
        private ActivityVersion _activityVersion;
        private ActivityVersionNode _activityVersionNode;
        private const string ActivityVersionConflictMessage =
            "Both the ActivityVersion and ActivityVersionNode Properties cannot be set simultaneously.";

        private const string LocationConflictMessage =
            "The Location property cannot be set once the Locations property has already been set.";

        // Both fields start non-null so that the Status setter can record history from the first
        // change.
        private ActivityExecutionStatus _activityExecutionStatus = new ActivityExecutionStatus();
        private ActivityExecutionStatusHistory _activityExecutionStatusHistory = new ActivityExecutionStatusHistory();
        private List<ActivityExecution> _childActivityExecutions;

        // A new execution starts with empty collections, no status updates and
        // DateTimeOffset.MinValue for both times.
        public ActivityExecution()
        {
            HistoryIsComplete = true;
            ChildActivityExecutions = new List<ActivityExecution>();
#pragma warning disable 618
            Locator = new Locator();
#pragma warning restore 618
            Locations = new LocationCollection();
            Tags = new TagCollection();
            StatusUpdateCount = 0;
            StartedDtm = DateTimeOffset.MinValue;
            StatusDtm = DateTimeOffset.MinValue;
        }

        internal override ElementType ElementType => ElementType.ActivityExecution;

        // Subclasses override this value; the base class returns Unknown.
        internal virtual ActivityExecutionType ActivityExecutionType => ActivityExecutionType.Unknown;

        /// <summary>
        /// This represents the subtype, e.g., Unknown = 0, Acuity = 1, MetrologySession = 2
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public int ActivityExecutionTypeID
        {
            // The setter discards incoming values, so the ID always follows the runtime subclass,
            // even when a deserializer writes to it.
            get { return (int)ActivityExecutionType; }
            set { }
        }

        [DataMember]
        public DateTimeOffset StartedDtm { get; set; }

        /// <summary>
        /// Current Status date time held outside of the StatusHistory and each ActivityExecutionStatus element
        /// </summary>
        [DataMember]
        public DateTimeOffset StatusDtm { get; set; }

        [DataMember]
        public ActivityVersion ActivityVersion
        {
            get => _activityVersion;
            // Example: with ActivityVersionNode set, assigning an ActivityVersion throws.
            // Assigning null is always allowed, so switching from one to the other requires
            // clearing the first property before setting the second.
            set
            {
                if (_activityVersionNode != null && value != null)
                    throw new InvalidOperationException(ActivityVersionConflictMessage);

                _activityVersion = value;
            }
        }

        [DataMember]
        public ActivityVersionNode ActivityVersionNode
        {
            get => _activityVersionNode;
            set
            {
                if (_activityVersion != null && value != null)
                    throw new InvalidOperationException(ActivityVersionConflictMessage);

                _activityVersionNode = value;
            }
        }

        [DataMember]
        public ActivityExecutionStatus Status
        {
            // A null status is replaced by a new default status when the property is read.
            get { return _activityExecutionStatus ?? (_activityExecutionStatus = new ActivityExecutionStatus());}
            set
            {
                // Example: if the current status is A and B is set, A goes into the history and
                // StatusUpdateCount becomes 1. Setting Empty records nothing, and neither does
                // replacing a null or Empty current status.
                if (value != ActivityExecutionStatus.Empty 
                    && _activityExecutionStatus != null 
                    && _activityExecutionStatus != ActivityExecutionStatus.Empty)
                {
                    _activityExecutionStatusHistory.Add(_activityExecutionStatus);
                    StatusUpdateCount++;
                }

                _activityExecutionStatus = value;
            }
        }

        [DataMember]
        public string ExceptionDetail { get; set; }

        [DataMember]
        public ActivityExecutionStatusHistory StatusHistory
        {
            get
            {
                return _activityExecutionStatusHistory;
            }
            set
            {
                // After the history object is replaced, later Status changes are appended to the
                // new object.
                _activityExecutionStatusHistory = value;
            }
        }

        public bool HistoryIsComplete { get; internal set; }

        // Counts only the status replacements that the Status setter recorded in the history.
        [DataMember]
        internal int StatusUpdateCount { get; set; }

        [DataMember]
        public Item Item { get; set; }

        [DataMember]
        [Obsolete("Use the Location property instead.")]
        public Locator Locator { get; set; }

        public ILocation Location
        {
            get
            {
                // Only the first entry of Locations is exposed. The getter returns null when
                // Locations is empty or null.
                if (Locations != null && Locations.Count > 0)
                {
                    return Locations[0];
                }
                return null;
            }
            set
            {
                // Allowed while Locations has 0 or 1 entries. Setting a value replaces any existing
                // entry, so the getter returns the new value.
                if (Locations != null && Locations.Count > 1 && value != null)
                    throw new InvalidOperationException(LocationConflictMessage);

                ILocation loc = value;
                // A location with an Unknown role is changed to Actual in place, so the caller's
                // object changes too.
                if (loc != null && loc.LocationRole == LocationRole.Unknown)
                {
                    loc.LocationRole = LocationRole.Actual;
                }
                // Example: with one entry X, setting Y leaves [Y]. Setting null empties the list,
                // even when it held several entries.
                if (Locations != null)
                {
                    if (value != null)
                    {
                        Locations.Clear();
                        Locations.Add(loc as LocationBase);
                    }
                    else
                        Locations.Clear();
                }
            }
        }

        [DataMember]
        public LocationCollection Locations
        {
            get
            {
                return _locations;
            }
            set
            {
                _locations = value;
            }
        }

        [DataMember]
        public TagCollection Tags
        {
            get
            {
                return _tags;
            }
            set
            {
                _tags = value;
            }
        }

        [DataMember]
        public ActivityExecution ParentActivityExecution { get; set; }
        [DataMember]
        public List<ActivityExecution> ChildActivityExecutions
        {
            get { return _childActivityExecutions; }
            // Assigning a list sets ParentActivityExecution on each child to this object. Items
            // added to the list afterwards are not updated.
            internal set
            {
                _childActivityExecutions = value;
                //Assign the ParentActivityExecution on all children as well
                foreach (var child in _childActivityExecutions)
                {
                    child.ParentActivityExecution = this;
                }
            }
        }
        [DataMember]
        public string NodeName { get; set; }
        [DataMember]
        public ProcessRole ProcessRole { get; set; }
        [DataMember]
        public long SecurityContextID
        {
            get { return _securityContextID; }
            set { _securityContextID = value; }
        }
        [DataMember]
        public ItemOrientation ItemOrientation { get; set; }
        
        /// <summary>
        /// Save method inserts or updates the row with the given DSID
        /// </summary>
        public void Save()
        {
            // Passes this object to the service's activity methods, as the UpdateStatus overloads
            // also do.
            Service.ActivityMethods.SaveActivityExecution(this);
        }

        /// <summary>
        /// Updates Activity Execution Status while incrementing counter and storing history
        /// </summary>
        /// <param name="newStatus"></param>
        public void UpdateStatus(ActivityExecutionStatus newStatus)
        {
            Service.ActivityMethods.UpdateActivityExecutionStatus(this, newStatus);
        }

        /// <summary>
        /// Updates the Status by creating a new status entry, adding it to the activity Activity Executions StatusHistory and then
        /// writing history to the server.
        /// </summary>
        public void UpdateStatus(ActivityExecStatus newStatus, DateTimeOffset dateTime)
        {
            // The status entry is built here from the enum value and the time, and is then passed
            // on.
            Service.ActivityMethods.UpdateActivityExecutionStatus(this, new ActivityExecutionStatus(newStatus, dateTime));
        }

        public void UpdateStatus(ActivityExecStatus newStatus, DateTimeOffset dateTime, string message, ActivityExecutionAgentType activityExecutionAgentType)
        {
            Service.ActivityMethods.UpdateActivityExecutionStatus(this, new ActivityExecutionStatus(newStatus, dateTime, message, activityExecutionAgentType));
        }
    }

    /// <summary>
    /// Wrapper for Activity Execution and Properties
    /// </summary>
    [Obsolete(
        "The ActivityExecution object now has an ElementProperties property, this can be used instead of ActivityExecutionWithProperties. Then you would call SaveActivityExecutions instead of SaveActivityExecutionsWithProperties.")]
    public class ActivityExecutionWithProperties
    {
        /// <summary>
        /// Pairs an execution with its properties for the older save call named in the Obsolete
        /// message.
        /// </summary>
        public ActivityExecution ActivityExecution { get; set; }
        public ElementPropertyCollection ElementProperties { get; set; }
    }
}
