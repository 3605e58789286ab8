using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// One status entry of an activity execution. Instances compare by value, so an entry read
    /// from the service equals Empty when all its fields are unset.
    /// </summary>
    [DataContract]
    public class ActivityExecutionStatus : IEquatable<ActivityExecutionStatus>
    {
        public ActivityExecutionStatus()
        {
        }

        public ActivityExecutionStatus(ActivityExecStatus activityExecStatus, DateTimeOffset activityExecDateTime)
        {
            ActivityExecStatus = activityExecStatus;
            ActivityExecDateTime = activityExecDateTime;
        }

        public ActivityExecutionStatus(ActivityExecStatus activityExecStatus, DateTimeOffset activityExecDateTime, string statusMessage, ActivityExecutionAgentType agentType)
            : this(activityExecStatus, activityExecDateTime)
        {
            StatusMessage = statusMessage;
            AgentType = agentType;
        }

        /// <summary>
        /// A status with no field set. A new instance is returned on each call, so changing it
        /// cannot alter what later callers compare against.
        /// </summary>
        public static ActivityExecutionStatus Empty
        {
            get { return new ActivityExecutionStatus(); }
        }

        [DataMember]
        public ActivityExecStatus ActivityExecStatus { get; set; }

        [DataMember]
        public DateTimeOffset ActivityExecDateTime { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public ActivityExecutionAgentType AgentType { get; set; }

        public static bool operator ==(ActivityExecutionStatus status1, ActivityExecutionStatus status2)
        {
            if ((object)status1 == null)
                return ((object)status2 == null);

            return status1.Equals(status2);
        }

        public static bool operator !=(ActivityExecutionStatus status1, ActivityExecutionStatus status2)
        {
            return !(status1 == status2);
        }

        /// <summary>
        /// DateTimeOffset values are equal when they mark the same instant, whatever their offsets.
        /// </summary>
        public bool Equals(ActivityExecutionStatus other)
        {
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return ActivityExecStatus == other.ActivityExecStatus &&
                   ActivityExecDateTime.Equals(other.ActivityExecDateTime) &&
                   string.Equals(StatusMessage, other.StatusMessage) &&
                   AgentType == other.AgentType;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ActivityExecutionStatus);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int)ActivityExecStatus;
                hashCode = (hashCode * 397) ^ ActivityExecDateTime.GetHashCode();
                hashCode = (hashCode * 397) ^ (StatusMessage != null ? StatusMessage.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)AgentType;
                return hashCode;
            }
        }
    }
}
