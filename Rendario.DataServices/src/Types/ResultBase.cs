/*
 * Abstract base for results that holds their activity execution; KnownType lets the serializer
 * accept ImageResult and ItemResult wherever ResultBase is declared.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    [KnownType(typeof(ImageResult))]
    [KnownType(typeof(ItemResult))]
    public abstract class ResultBase
    {
        [DataMember]
        private ActivityExecution activityExecution;
        public ActivityExecution ActivityExecution
        {
            get => activityExecution;
            set => activityExecution = value;
        }
    }
}
