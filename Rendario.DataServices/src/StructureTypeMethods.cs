using Rendario.DataServices.Types;
using System.Collections.Generic;

namespace Rendario.DataServices
{
    /// <summary>
    /// Service methods for structure types. Reads, saves and deletes all go through the owning
    /// Service.
    /// </summary>
    public class StructureTypeMethods
    {
        private readonly Service service;

        internal StructureTypeMethods(Service svc)
        {
            service = svc;
        }

        /// <summary>
        /// Gets structure type(s), which are the enumerated types used to describe 
        /// structure types such as Lines, Waves, Vectors.  
        /// </summary>
        /// <param name="structureTypeRole">Lines vs Values vs Spectra vs Images</param>
        /// <param name="description"></param>
        /// <returns></returns>
        public List<StructureType> GetStructureTypes(StructureTypeRole? structureTypeRole = null, string description = null)
        {
            // Both filters are optional and are sent as given. Null values are not replaced here.
            GetStructureTypeMethodArgs args = new()
            {
                Description = description,
                StructureTypeRole = structureTypeRole,
                EntryAssemblyName = service.EntryAssemblyName
            };

            return (List<StructureType>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.GetStructureTypes(args);
            }, service);
        }

        /// <summary>
        /// Gets structure types including inactive (deprecated) ones.
        /// </summary>
        /// <returns></returns>
        internal List<StructureType> GetAllStructureTypes()
        {
            // No filter args are sent. This list also includes inactive structure types.
            return (List<StructureType>)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.GetAllStructureTypes(service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Save new structure type or modify existing.
        /// </summary>
        /// <param name="structureType"></param>
        /// <returns></returns>
        public StructureType SaveStructureType(StructureType structureType)
        {
            // The returned object comes from the service call. This method copies nothing back
            // into structureType, so callers should use the result.
            return (StructureType)ServiceHelper.ExecServiceMethodWithReturnVal(() =>
            {
                return service.ServiceProxy.SaveStructureType(structureType, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        public void DeleteStructureType(StructureType structureType)
        {
            ServiceHelper.ExecServiceMethod(() =>
            {
                service.ServiceProxy.DeleteStructureType(structureType, service.GetMethodArgsWithEntryAssembly());
            }, service);

            // if delete does not throw an exception, we assume it worked:
            structureType.IsActive = false;
        }
    }
}
