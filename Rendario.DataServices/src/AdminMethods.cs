/*
 * Exposes administrative operations of the data service as thin wrappers: starting, stopping and
 * running data purges, reading and changing purge subject-area retention, trace sessions, database
 * checkpoints and recompiles, web host registration and a connection check. Each method hands a
 * single proxy call on the shared Service to ServiceHelper, and methods with results cast the
 * untyped object it returns to the expected type. The calls differ only in what context they send:
 * entry-assembly method args, the session handle, or null.
 */
using System.Collections.Generic;
using Rendario.DataServices.Types;


namespace Rendario.DataServices
{
	public class AdminMethods
	{
		/// <summary>
		/// Shared Service whose ServiceProxy, SessionHandle and entry-assembly helpers every method
		/// here uses; it is set once by the internal constructor.
		/// </summary>
		private readonly Service service;

		internal AdminMethods(Service svc)
		{
			service = svc;
		}

		public void StartDataPurgeService()
		{
			// The proxy method is wrapped in an explicit ServiceMethodDelegate rather than a
			// lambda; both forms go through the same ExecServiceMethod path.
			ServiceHelper.ExecServiceMethod( new ServiceHelper.ServiceMethodDelegate( service.ServiceProxy.StartDataPurgeService ), service );
		}

		public void StopDataPurgeService()
		{
			ServiceHelper.ExecServiceMethod( new ServiceHelper.ServiceMethodDelegate( service.ServiceProxy.StopDataPurgeService ), service );
		}

		public int ExecuteDataPurge()
		{
			// The boxed return value is unboxed straight to int, so a null or non-int result from
			// the proxy raises an InvalidCastException or NullReferenceException here.
			return (int)ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.ExecuteDataPurge_v2( service.GetMethodArgsWithEntryAssembly() ), service );
		}

		public int ExecuteDeleteFileQueue( MethodArgs args )
		{
			// Args is passed by ref so GetEntryAssembly can fill in or replace it before the call;
			// the lambda below captures the variable, so it sees the updated args.
			service.GetEntryAssembly( ref args );

			return (int)ServiceHelper.ExecServiceMethodWithReturnVal( () => service.ServiceProxy.ExecuteDeleteFileQueue( args ), service );
		}
		
		public List<DataPurgeSubjectArea> GetDataPurgeSubjectArea( DataPurgeSubjectArea dataPurgeSubjectArea )
		{
			return (List<DataPurgeSubjectArea>)
				ServiceHelper.ExecServiceMethodWithReturnVal(
					() => service.ServiceProxy.GetDataPurgeSubjectArea_v2( dataPurgeSubjectArea, service.GetMethodArgsWithEntryAssembly() ), service );
		}

		/// <summary>
		/// Update a DataPurgeSubjectArea in the DB.
		/// </summary>
		/// <returns>number of rows updated</returns>
		public int UpdateDataPurgeSubjectArea_RetainDays(DataPurgeSubjectArea dataPurgeSubjectArea)
		{
			// The returned count is the number of rows the service reports as updated for the
			// subject area's retain-days value.
			return (int)ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.UpdateDataPurgeSubjectArea_RetainDays_v2( dataPurgeSubjectArea,
				                                                                  service.GetMethodArgsWithEntryAssembly() ), service );
		}

		public DataPurgeStatus GetDataPurgeStatus()
		{
			return (DataPurgeStatus)ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.GetDataPurgeStatus(), service );
		}

		public void SetDataPurgeAutoStart(bool autoStart)
		{
			ServiceHelper.ExecServiceMethod( () => service.ServiceProxy.SetDataPurgeAutoStart( autoStart ), service );
		}

		public void DeleteAllUserData_BySoftwareType(string softwareType)
		{
			ServiceHelper.ExecServiceMethod(
				() =>
				service.ServiceProxy.DeleteAllUserData_BySoftwareType_v2( softwareType, service.GetMethodArgsWithEntryAssembly() ), service );
		}

		public void RecompileDatabaseObject(string objectName)
		{
			// Sends the session handle with a null third argument instead of entry-assembly method
			// args.
			ServiceHelper.ExecServiceMethod( () => service.ServiceProxy.RecompileDatabaseObject( objectName, service.SessionHandle, null ), service );
		}

		public int StartTrace( string traceXml, string filename, int durationInMinutes, int maxFileSize, int maxFiles)
		{
				// Duration, maximum file size and file count are passed through unchanged; the int
				// result is whatever the proxy returns for the started trace.
				return
					(int) ServiceHelper.ExecServiceMethodWithReturnVal(
						() =>
						service.ServiceProxy.StartTrace( traceXml, filename, durationInMinutes, maxFileSize, maxFiles, null ), service );
		}
		public List<string> GetRunningTraceFilepaths( string baseTraceName )
		{
				return
					(List<string>) ServiceHelper.ExecServiceMethodWithReturnVal(
						() =>
						service.ServiceProxy.GetRunningTraceFilepaths( baseTraceName, null ), service );
		}

		public void StopTrace( string baseTraceName )
		{
			ServiceHelper.ExecServiceMethod(
				() =>
				service.ServiceProxy.StopTrace( baseTraceName, null ), service );
		}

		public void CheckpointAll()
		{
			ServiceHelper.ExecServiceMethod(
				() =>
				service.ServiceProxy.CheckpointAll( service.SessionHandle, null ), service );
		}

		public void RegisterWebHost(string webHostName)
		{
			ServiceHelper.ExecServiceMethod( () => service.ServiceProxy.RegisterWebHost_v2( webHostName, service.GetMethodArgsWithEntryAssembly() ), service );
		}

		public bool IsConnectedToWinService()
		{
			// Reports the proxy's answer to whether it is connected to the Windows service,
			// unboxed to bool.
			return (bool) ServiceHelper.ExecServiceMethodWithReturnVal( () => service.ServiceProxy.ConnectedToWinService(), service );
		}
	}
}
