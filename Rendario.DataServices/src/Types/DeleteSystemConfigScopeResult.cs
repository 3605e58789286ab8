/*
 * Reports how many rows a system configuration scope delete affected, as a data contract.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The KnownType list registers every DS exception type with the data contract serializer for
    /// this contract, so instances can be written or read wherever its graph declares a base type
    /// they derive from.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DSException))]
    [KnownType(typeof(DSIOException))]
    [KnownType(typeof(DSDataReadException))]
    [KnownType(typeof(DSUnexpectedNumberOfRecordsException))]
    [KnownType(typeof(DSDataNotFoundException))]
    [KnownType(typeof(DSDataWriteException))]
    [KnownType(typeof(DSUniquenessViolationException))]
    [KnownType(typeof(DSConstraintViolationException))]
    [KnownType(typeof(DSReadOnlyViolationException))]
    [KnownType(typeof(DSDataDeleteException))]
    [KnownType(typeof(DSDependentRecordsExistException))]
    [KnownType(typeof(DSDeleteDisallowedException))]
    [KnownType(typeof(DSDeleteDisallowedForStateException))]
    [KnownType(typeof(DSArgumentException))]
    [KnownType(typeof(DSConversionException))]
    [KnownType(typeof(DSInfrastructureException))]
    [KnownType(typeof(DSCommunicationException))]
    [KnownType(typeof(DSInvalidStateException))]
    [KnownType(typeof(DSNotImplementedException))]
    [KnownType(typeof(DSSecurityException))]
    [KnownType(typeof(DSUnAuthorizedAccess))]
    [KnownType(typeof(DSTimeoutException))]
    public class DeleteSystemConfigScopeResult
    {
        /// <summary>
        /// Serialized as a plain int, so it reads 0 when the sender never set it.
        /// </summary>
        [DataMember]
        public int RowsAffected { get; set; }
    }
}
