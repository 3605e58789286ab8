using Rendario.DataServices.Types;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;

namespace Rendario.DataServices
{
	/// <summary>
	/// Holds methods for getting and updating client system and connectivity information held in <see cref="DSPackageInfo"/>.
	/// </summary>
	public class DSEnvironmentMethods
	{
		private readonly Service service;

		internal DSEnvironmentMethods(Service svc)
		{
			service = svc;
		}

		/// <summary>
		/// Gets a <see cref="DSPackageInfo"/> instance that holds properties that describe the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// Can be used to track current usage and test for client-server compatibility.
		/// </summary>
		public DSPackageInfo GetDSPackageInfo()
		{
			// The exceptions are dropped here; the overload with an out list exposes them.
			return GetDSPackageInfo(out _);
		}

		/// <summary>
		/// Gets a <see cref="DSPackageInfo"/> instance that holds properties that describe the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// Can be used to track current usage and test for client-server compatibility.
		/// </summary>
		/// <param name="exceptions">A list of exceptions that occurred when trying to get system information during execution of the method.</param>
		public DSPackageInfo GetDSPackageInfo(out List<Exception> exceptions)
		{
			DSPackageInfo dsPackageInfo = new DSPackageInfo();
			// The out list holds every exception from the local lookups and, when connectable,
			// from the server.
			UpdateDSPackageInfo(ref dsPackageInfo, out exceptions);
			return dsPackageInfo;
		}

		/// <summary>
		/// Gets a <see cref="DSPackageInfo"/> instance that holds properties that describe the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// Can be used to track current usage and test for client-server compatibility.
		/// </summary>
		/// <param name="dsPackageContentType">Specifies the type of data package content that is being used.</param>
		public DSPackageInfo GetDSPackageInfo(DSPackageContentInfo.DSPackageContentType dsPackageContentType)
		{
			return GetDSPackageInfo(dsPackageContentType, out _);
		}

		/// <summary>
		/// Gets a <see cref="DSPackageInfo"/> instance that holds properties that describe the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// Can be used to track current usage and test for client-server compatibility.
		/// </summary>
		/// <param name="dsPackageContentType">Specifies the type of data package content that is being used.</param>
		/// <param name="exceptions">A list of exceptions that occurred when trying to get system information during execution of the method.</param>
		public DSPackageInfo GetDSPackageInfo(DSPackageContentInfo.DSPackageContentType dsPackageContentType, out List<Exception> exceptions)
		{
			DSPackageInfo dsPackageInfo = new DSPackageInfo();
			UpdateDSPackageInfo(ref dsPackageInfo, dsPackageContentType, out exceptions);
			return dsPackageInfo;
		}

		/// <summary>
		/// Gets information about the DataStudio server.
		/// </summary>
		/// <returns>The <see cref="ServerInfo"/> of the DataService server.</returns>
		public ServerInfo GetDSServerInfo()
		{
			// No method arguments are sent with this request.
			return (ServerInfo)ServiceHelper.ExecServiceMethodWithReturnVal(() => service.ServiceProxy.GetDSServerInfo(null), service);
		}

		/// <summary>
		/// Updates an instance of <see cref="DSPackageInfo"/> with information about the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// This method will also update target server information, such as the server computer name, if the <see cref="Service.IsConnectable"/> 
		/// property is true and a request to the data service is made.
		/// </summary>
		/// <param name="dsPackageInfo">Holds properties that describe the computer that the <see cref="Service"/> class is running on as well as
		/// information about the client software. Can be used to track current usage and test for client-server compatibility.
		/// </param>
		/// <param name="dsPackageContentType">Specifies type of data package content that is being used.</param>
		public void UpdateDSPackageInfo(ref DSPackageInfo dsPackageInfo, DSPackageContentInfo.DSPackageContentType dsPackageContentType)
		{
			UpdateDSPackageInfo(ref dsPackageInfo, dsPackageContentType, out _);
		}

		/// <summary>
		/// Updates an instance of <see cref="DSPackageInfo"/> with information about the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// This method will also update target server information, such as the server computer name, if the <see cref="Service.IsConnectable"/> 
		/// property is true and a request to the data service is made.
		/// </summary>
		/// <param name="dsPackageInfo">Holds properties that describe the computer that the <see cref="Service"/> class is running on as well as
		/// information about the client software. Can be used to track current usage and test for client-server compatibility.
		/// </param>
		/// <param name="dsPackageContentType">Specifies type of data package content that is being used.</param>
		/// <param name="exceptions">A list of exceptions that occurred when trying to get system information during execution of the method.</param>
		public void UpdateDSPackageInfo(ref DSPackageInfo dsPackageInfo, DSPackageContentInfo.DSPackageContentType dsPackageContentType, out List<Exception> exceptions)
		{
			// The content type is set before the general update, so it is part of what is sent to
			// the server when the service is connectable.
			dsPackageInfo.DSPackageContent.Type = dsPackageContentType;
			UpdateDSPackageInfo(ref dsPackageInfo, out exceptions);
		}

		/// <summary>
		/// Updates an instance of <see cref="DSPackageInfo"/> with information about the computer that 
		/// the <see cref="Service"/> class is running on as well as information about the client software. 
		/// This method will also update target server information, such as the server computer name, if the <see cref="Service.IsConnectable"/> 
		/// property is true and a request to the data service is made.
		/// </summary>
		/// <param name="dsPackageInfo">Holds properties that describe the computer that the <see cref="Service"/> class is running on as well as
		/// information about the client software. Can be used to track current usage and test for client-server compatibility.
		/// </param>
		public void UpdateDSPackageInfo(ref DSPackageInfo dsPackageInfo)
		{
			UpdateDSPackageInfo(ref dsPackageInfo, out _);
		}

		/// <summary>
		/// Updates an instance of <see cref="DSPackageInfo"/> with information about the computer that the 
		/// <see cref="Service"/> class is running on as well as information about the client software. This
		/// method will also update target server information, such as the server computer name, if the
		/// <see cref="Service"/>.IsConnectable property is true, and an operation is performed.
		/// </summary>
		/// <param name="dsPackageInfo">Holds properties that describe the computer that the <see cref="Service"/> class is running on as well as
		/// information about the client software. Can be used to track current usage and test for client-server compatibility.
		/// </param>
		/// <param name="exceptions">A list of exceptions that occurred when trying to get system information during execution of the method.</param>
		public void UpdateDSPackageInfo(ref DSPackageInfo dsPackageInfo, out List<Exception> exceptions)
		{
			exceptions = new List<Exception>();

			// A null reference is replaced with a new instance, so callers can pass null and still
			// receive filled data through the ref parameter.
			if (dsPackageInfo is null)
			{
				dsPackageInfo = new DSPackageInfo();
			}

			// Computer and client details are gathered before the server call so the server
			// receives a filled instance.
			TryGetComputerInfo(dsPackageInfo, ref exceptions);
			TryGetClientInfo(dsPackageInfo, ref exceptions);


			// When the service is not connectable, only local information is collected and no
			// request is made.
			if (service.IsConnectable)
			{
				// A lambda cannot capture a ref parameter, so the value is copied to a local
				// before the service call.
				DSPackageInfo dsPackageInfoTemp = dsPackageInfo;
				UpdateDSPackageInfoReturnVals returnVals = (UpdateDSPackageInfoReturnVals)ServiceHelper.ExecServiceMethodWithReturnVal(
					() => service.ServiceProxy.UpdateDSPackageInfo_v2(dsPackageInfoTemp, null), service);
				// The caller's reference is replaced by the server's returned instance, so values
				// set locally above survive only if the server sends them back.
				dsPackageInfo = returnVals.DsPackageInfo;
				// Server-side exceptions are appended after the local ones, so the list holds
				// local failures first and then remote ones.
				exceptions.AddRange(returnVals.Exceptions);
			}
		}

		// Try to get the computer (hardware/OS) information.
		private void TryGetComputerInfo(DSPackageInfo dsPackageInfo, ref List<Exception> exceptions)
		{
			// Each field is read in its own try block so that one failed lookup leaves the
			// remaining fields to be filled; failures are collected instead of thrown.
			if (exceptions is null) { exceptions = new List<Exception>(); }
			try
			{
				dsPackageInfo.Client.Computer.NetworkName = SystemInfoHelper.GetSystemName();
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.OSVersion = SystemInfoHelper.GetOSInfo();
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.OSArchitecture = SystemInfoHelper.GetOSArchitecture().ToString(DSConstants.DSCultureInfo);
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.Processors = Environment.ProcessorCount;
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.PhysicalMemoryMb = SystemInfoHelper.GetPhysicalMemorySizeInMB();
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.IPAddress = SystemInfoHelper.GetIPAddress();
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.ProcessorID = SystemInfoHelper.GetProcessorID();
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Computer.MACAddress = SystemInfoHelper.GetMACAddress();
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}
		}

		// Try to get the client info.
		private void TryGetClientInfo(DSPackageInfo dsPackageInfo, ref List<Exception> exceptions)
		{
			// As with the computer details, each field is guarded separately and its errors are
			// collected.
			if (exceptions is null) { exceptions = new List<Exception>(); }

			try
			{
				var entryAssembly = Assembly.GetEntryAssembly();
				if (entryAssembly is null)
				{
					// When the Assembly.GetEntryAssembly() method returns null, fall back to the calling assembly.
					entryAssembly = Assembly.GetCallingAssembly();
				}
				// Location can be empty for assemblies that were not loaded from a file, which
				// leads to the version lookup below failing and being recorded.
				dsPackageInfo.Client.ApplicationFilePath = entryAssembly.Location;
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				// This depends on the file path set just above; if that step failed, the path is
				// left at its earlier value and this lookup may fail too and be recorded.
				dsPackageInfo.Client.ApplicationVersion = FileVersionInfo.GetVersionInfo(dsPackageInfo.Client.ApplicationFilePath).ProductVersion;
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.SoftwareType = DSSettingsConfigSection.Instance.SoftwareType;
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				dsPackageInfo.Client.Version = DSSettingsConfigSection.Instance.SoftwareVersion;
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			try
			{
				string dsalVersion = SystemInfoHelper.GetDSALVersion();
				// An empty or null version string leaves DSALVersion unchanged rather than raising
				// an error; a malformed string throws in the Version constructor and is recorded.
				if (!string.IsNullOrEmpty(dsalVersion))
				{ 
					dsPackageInfo.Client.DSALVersion = new Version(dsalVersion);
				}
			}
			catch (Exception ex)
			{
				exceptions.Add(ex);
			}

			// Connection details are only filled in when a service instance is present.
			if (service != null)
			{
				try
				{
					dsPackageInfo.Client.ServerConnection.AvailableProtocols = service.Protocols;
				}
				catch (Exception ex)
				{
					exceptions.Add(ex);
				}

				try
				{
					// The used protocol is converted to a connection type; a parse failure is
					// recorded and leaves the field unchanged.
					dsPackageInfo.Client.ServerConnection.UsedProtocolServerConnectionType = ServerConnectionInfo.ParseConnectionType(service.UsedProtocol);
				}
				catch (Exception ex)
				{
					exceptions.Add(ex);
				}
			}
		}
	}
}
