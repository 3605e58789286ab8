/*
 * Defines serializable result objects returned by data-service operations. ReturnVals is the
 * abstract base carrying the ElementID of the affected element, and its subclasses add metadata
 * and property-set IDs, a cache file path, or package info with collected exceptions.
 * DeleteElementReturnVals stands apart, with no ReturnVals base and no [DataContract].
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    [DataContract]
    public abstract class ReturnVals
    {
        protected ReturnVals() {
        }

        [DataMember]
        public DSID ElementID { get; set; }

    }

    [DataContract]
    public class SaveActivityExecutionReturnVals : ReturnVals
    {
        public SaveActivityExecutionReturnVals() { }

        [DataMember]
        public DSID MetadataID { get; set; }
        [DataMember]
        public DSID PropertySetID { get; set; }
    }

    [DataContract]
    public class SaveFileReturnVals : ReturnVals
    {
        public SaveFileReturnVals() { }

        [DataMember]
        public DSID MetadataID { get; set; }

        [DataMember]
        public string MetadataCacheFilePath { get; set; }
    }

    /// <summary>
    /// KnownType(typeof(Exception)) registers Exception with the serializer for the Exceptions
    /// list.
    /// </summary>
    [DataContract, KnownType(typeof(Exception))]
    public class UpdateDSPackageInfoReturnVals : ReturnVals
    {
        public UpdateDSPackageInfoReturnVals() { }

        [DataMember]
        public DSPackageInfo DsPackageInfo { get; set; }

        [DataMember]
        public List<Exception> Exceptions { get; set; }
    }

    public class DeleteElementReturnVals
    {
        public DeleteElementReturnVals() { }

        public int RowsDeletedCt { get; set; }
        public Guid DeletionBatchGuid { get; set; }
    }
}
