using Rendario.DataServices.Types;
using System;
using System.Collections.Generic;
using System.Data;

namespace Rendario.DataServices
{
	/// <summary>
	/// Holds the methods used for creating export archives or retrieving export data from the server.
	/// </summary>
    public class DataExportMethods
    {
		/// <summary>
		/// The owning Service supplies the proxy and method arguments; this instance is only
		/// created internally with that Service.
		/// </summary>
		private readonly Service service;

        internal DataExportMethods(Service svc)
        {
			service = svc;
        }

        /// <summary>
        /// Gets the export Data based on a list of <see cref="DataExport"/>.
        /// </summary>
        public DataSet GetExportData(List<DataExport> exportItems)
        {
			// Every call goes through ServiceHelper with the owning Service, so this class adds no
			// connection or error handling of its own and relies on the shared helper for both.
			return (DataSet)ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.GetExportData(exportItems, service.GetMethodArgsWithEntryAssembly()), service);
        }

		/// <summary>
		/// Creates an export archive file on the server containing the given export data.
		/// </summary>
		/// <param name="dsPackageInfo">Holds properties that describe the computer that the <see cref="Service"/> class is running on as well as
		/// information about the client software. Can be used to track current usage and test for client-server compatibility.
		/// </param>
		/// <param name="dsExportList">The list of data items to put in the export archive.</param>
		/// <param name="exportPath">The folder on the server in which to save the archive file.</param>
		/// <param name="exportFileName">The name of the archive file to create.</param>
		/// <param name="args">the standard method arguments object. This can be created using the method, <see cref="Service.GetMethodArgsWithEntryAssembly"/>.</param>
		public string GetExportFile(DSPackageInfo dsPackageInfo, List<DataExport> dsExportList, string exportPath, string exportFileName, MethodArgs args)
		{
			// GetExportFile fills in the entry assembly on the caller's args instead of building
			// new ones, so any other values the caller set on args are sent as given.
			service.GetEntryAssembly(ref args);
			return (string)ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.GetExportFile(dsPackageInfo, dsExportList, exportPath, exportFileName, args), service);
		}

		/// <summary>
		/// The start and end values and dbids are passed through unchanged, so any range or id
		/// checks happen on the server side.
		/// </summary>
		public DataTable GetToolReadinessFailures(DateTimeOffset start, DateTimeOffset end, string dbids)
		{
			return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.GetToolReadinessFailures(start, end, dbids, service.GetMethodArgsWithEntryAssembly()), service);
		}
    }
}
