using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Service is read lazily, so a result made before DSInstance.Service is set picks up that
    /// value on first use.
    /// </summary>
    [DataContract]
    public class ImageResult : ResultBase, IHasFile, ISaveable
    {
        [DataMember]
        public DsFile File { get; set; }

        private Service service = null;
        /// <summary>
        /// This is set to a default value when new Result objects are created if
        /// DSInstance.Service is valid. Otherwise, if Service was not set via constructor,
        /// then it should be set before calling Save()
        /// </summary>
        public Service Service
        {
            // The first read stores the shared service, so later changes to DSInstance.Service do
            // not reach this result.
            get => service ?? (service = DSInstance.Service);
            set => service = value;
        }

        public void Save()
        {
            Service.ResultMethods.SaveResult(this);
        }
    }
}
