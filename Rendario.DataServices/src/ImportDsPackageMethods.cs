/*
 * Imports package files through the service proxy after checking that the service can reach the
 * path: a UNC path is accepted for any service, any other path only when the service is local.
 * Both import entry points build the same args and call the same proxy import method, and their
 * single-argument overloads default to deleting the working copy.
 */
using System;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
	public class ImportDsPackageMethods
	{
		private readonly Service service;

		internal ImportDsPackageMethods(Service svc)
		{
			service = svc;
		}


		public void ImportDsPackage(string filePath)
		{
			ImportDsPackage( filePath, true );
		}

		public void ImportDsPackage(string filePath, bool deleteWorkingCopy)
		{
			if(DsFile.GetFileProtocolType( filePath ) == FileProtocolType.UNC || service.IsLocal)
			{
				// DeleteWorkingCopy and the entry assembly name travel in the args object rather
				// than as separate proxy parameters.
				ImportDsPackageMethodArgs args = new ImportDsPackageMethodArgs() { DeleteWorkingCopy = deleteWorkingCopy, EntryAssemblyName = service.EntryAssemblyName };
				// A new, empty SessionHandle is created for each import instead of the service's
				// own SessionHandle.
				var sessionHandle = new SessionHandle();
				ServiceHelper.ExecServiceMethod( () => service.ServiceProxy.ImportDsPackage( filePath, sessionHandle, args ), service );
			}
			else
			{
				// Reached when the path is not UNC and the service is remote, for example a local
				// drive path sent to a service on another machine.
				throw new NotImplementedException("Service must be local when importing a local file path.");
			}
		}

		public void ImportAlarms(string importFilePath)
		{
			ImportAlarms( importFilePath, true );
		}

		public void ImportAlarms(string importFilePath, bool deleteWorkingCopy)
		{
			if(DsFile.GetFileProtocolType( importFilePath ) == FileProtocolType.UNC || service.IsLocal)
			{
				ImportDsPackageMethodArgs args = new ImportDsPackageMethodArgs() { DeleteWorkingCopy = deleteWorkingCopy, EntryAssemblyName = service.EntryAssemblyName };
				var sessionHandle = new SessionHandle();
				ServiceHelper.ExecServiceMethod( () => service.ServiceProxy.ImportDsPackage( importFilePath, sessionHandle, args ), service );
			}
			else
			{
				throw new NotImplementedException("Service must be local when importing a local file path.");
			}
		}
	}
}
