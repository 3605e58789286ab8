using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
	/// <summary>
	/// A helper class to query and retrieve current system information
	/// </summary>
	internal class SystemInfoHelper
	{
		/// <summary>
		/// Cached once per process by GetProcessorID; stays null until the first call.
		/// </summary>
		private static string processorID;
		private static readonly object systemInfoHelperProcessorIDLock = new object();

		/// <summary>
		/// Retrieves the physical address of the first network interface
		/// that supports the NetworkInterfaceType, not loopback, and has
		/// the status of up
		/// </summary>
		/// <returns></returns>
		public static string GetMACAddress()
		{
			string address = string.Empty;

			List<string> addresses = new List<string>();
			
			try
			{
				var nics =
					from nic in NetworkInterface.GetAllNetworkInterfaces()
					where nic.OperationalStatus == OperationalStatus.Up
						&& nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
					select nic.GetPhysicalAddress().ToString();

				// Sorting makes the choice stable across calls, since interface enumeration order
				// is not guaranteed; the lowest address string wins, not the first adapter.
				List<string> sortedAddresses = nics.ToList();
				sortedAddresses.Sort();
				// Null when no interface is up and non-loopback; the null-conditional below then
				// keeps it null.
				address = sortedAddresses.FirstOrDefault();

				//Reference:  http://en.wikipedia.org/wiki/MAC_address#Presentation
				address = address?.Replace(":", string.Empty).Replace("-", string.Empty);
			}

			catch
			{
			}

			// Returns empty if enumeration threw, null if no interface matched, otherwise hex
			// digits with no separators.
			return address;
		}

		public static string GetProcessorID()
		{
			// Double-checked locking: the unlocked test skips the lock once the value is set, the
			// locked test stops two threads from both computing it.
			if (processorID == null)
			{
				lock (systemInfoHelperProcessorIDLock)
				{
					if (processorID == null)
						processorID = getProcessorID();
				}
			}

			return processorID;
		}

		private static string getProcessorID()
		{
			string id = null;

			// Always true here, so the result is always the sixteen-character zero string.
			if (id == null)
				id = "0000000000000000";

			return id;
		}

		/// <summary>
		/// Retrieves the system's name
		/// </summary>
		/// <returns></returns>
		public static string GetSystemName()
		{
			string name = string.Empty;

			try
			{
				name = Dns.GetHostName();
			}

			catch
			{
			}

			// Falls back to the machine name when the DNS lookup threw or gave nothing.
			if (string.IsNullOrEmpty(name))
			{
				try
				{
					name = Environment.MachineName;
				}

				catch
				{
				}
			}

			// Guards ToLower against null; an empty name is returned as is.
			if (string.IsNullOrEmpty(name))
				return name;

			// Lowercased so IsLocalIPAddress can compare it with its lowercased argument.
			return name.ToLower();
		}

		/// <summary>
		/// Retrieve the IP address of the system 
		/// </summary>
		/// <remarks>
		/// If the current system contains multiple IP addresses, this method will
		/// return the first IPv4 address it finds.
		/// </remarks>
		/// <returns></returns>
		public static string GetIPAddress()
		{
			// Pick the first IPv4 address
			IPAddress[] ipAddresses = getIpAddresses();
			string ipAddress = string.Empty;

			// Addresses come from getIpAddresses, which may return null when both lookups fail.
			if ((ipAddresses != null) && (ipAddresses.Length >= 1))
				foreach (IPAddress ip in ipAddresses)
				{
					// Only IPv4 is reported; a host with only IPv6 addresses yields an empty
					// string.
					if (ip.AddressFamily.Equals(AddressFamily.InterNetwork))
					{
						ipAddress = ip.ToString();
						break;
					}
				}

			return ipAddress;
		}

		/// <summary>
		/// Determines if a passed in IP address is the IP address of the current system
		/// </summary>
		/// <param name="address">the IP address to check on</param>
		/// <returns>True, address is local to the current machine, otherwise false</returns>
		/// <remarks>
		/// The following IP formats are checked for:
		/// 	- "." or "Local" or "localhost" are considered 127.0.0.1
		/// 	- IP addresses assigned to the network adapters of this machine
		/// </remarks>
		public static bool IsLocalIPAddress(string address)
		{
			// convert the string to lowercase
			address = address.ToLower();

			// check to see if the string equals local (regardless of case) or is a "." or is 127.0.0.1 or "localhost" or if its the machene name
			if (address == "." || address == "local" || address == "127.0.0.1" || address == "localhost" || address == GetSystemName())
			{
				return true;
			}

			// check to see if the address can be parsed as an ip address
			IPAddress ip;
			// Names other than the local aliases and this host's name are never resolved, so they
			// count as not local.
			if (IPAddress.TryParse(address, out ip) == false)
			{
				return false;
			}

			// Get all of the IP addresses for this machine
			IPAddress[] addresses = getIpAddresses();

			// check to see if the passed in ip address is in the IP address space of this machine
			if (addresses != null)
			{
				foreach (IPAddress addr in addresses)
					if (addr.Equals(ip))
						return true;
			}

			return false;
		}

		private static IPAddress[] getIpAddresses()
		{
			IPAddress[] ipAddresses = null;

			try
			{
				// The DNS host entry comes first; the interface scan below is used only when this
				// throws.
				ipAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
			}

			catch
			{
				try
				{
					// Unicast addresses of every up, non-loopback interface, with duplicates
					// removed when an address is on several adapters.
					ipAddresses =
						(from nic in NetworkInterface.GetAllNetworkInterfaces()
						 where nic.OperationalStatus == OperationalStatus.Up
							 && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
						 select nic.GetIPProperties()
							 into ipProps
							 from addr in ipProps.UnicastAddresses
							 select addr.Address).Distinct().ToArray();
				}

				catch
				{
				}
			}

			// Null when both the DNS lookup and the interface scan fail.
			return ipAddresses;
		}

		public static string GetAssemblyName()
		{
			string name = string.Empty;

			try
			{
				// The entry assembly can be null, for example under some hosts, so the calling
				// assembly is used instead.
				Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();

				// When the chosen assembly is this library itself, its file name is reported in
				// place of the assembly name.
				if (assembly != Assembly.GetExecutingAssembly())
				{//Not a Console or Windows Service application
					name = assembly.GetName().Name;
				}
				else
				{
					name = Path.GetFileName(assembly.Location);
				}
			}
			catch
			{
			}

			return name;
		}

		public static string GetAssemblyFilePath()
		{
			string fileName = string.Empty;

			try
			{
				Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
				fileName = assembly.Location;
			}
			catch
			{
			}

			return fileName;
		}

		public static string GetAssemblyVersion()
		{
			string version = string.Empty;

			try
			{
				Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();

				// Left empty when the only assembly found is this library, so its version is never
				// reported as the application's.
				if (assembly != Assembly.GetExecutingAssembly())
				{//Not a Console or Windows Service application
					version = assembly.GetName().Version.ToString();
				}
			}
			catch
			{
			}

			return version;
		}

		public static string GetDSALVersion()
		{
			string version = string.Empty;

			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();

				// Reports a version only when running as the named client assembly; otherwise
				// empty.
				if (assembly.GetName().Name.ToLower() == "rendario.dataservices.client.netstandard")
					version = assembly.GetName().Version.ToString();
			}
			catch
			{
			}

			return version;
		}

		public static string GetOSLanguage()
		{
			CultureInfo language = CultureInfo.InstalledUICulture;

			return language.Name + " - " + language.EnglishName;
		}

		public static string GetOSInfo()
		{
			string platformName = string.Empty;
			uint architecture = 0;

			try
			{
				platformName = GetOSPlatform();
				architecture = GetOSArchitecture();
			}

			catch
			{
			}

			// GetOSPlatform returns null on unrecognised platforms, so the older version-number
			// mapping is tried.
			if (string.IsNullOrEmpty(platformName))
				platformName = getOSLegacy();

			// Architecture stays 0 if the lookup threw, giving for example "Linux 0-bit".
			return platformName + " " + architecture.ToString() + "-bit";
		}

		private static string GetOSPlatform()
		{
			string platformName;

			if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
				platformName = "OSX";
			else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
				platformName = "Linux";
			else if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				platformName = "Windows";
			else
				platformName = null;

			return platformName;
		}

		private static string getOSLegacy()
		{
			OperatingSystem os = Environment.OSVersion;
			Version version = os.Version;

			string os_name = string.Empty;

			switch (os.Platform)
			{
				case PlatformID.Win32Windows:
					{
						switch (version.Minor)
						{
							case 0:
								os_name = "95";
								break;
							case 10:
								// Revision is an int, so its string form holds digits only.
								if (version.Revision.ToString(DSConstants.DSCultureInfo) == "2222A")
									os_name = "98SE";
								else
									os_name = "98";
								break;
							case 90:
								os_name = "Me";
								break;
						}

						break;
					}
				case PlatformID.Win32NT:
					{
						switch (version.Major)
						{
							case 3:
								os_name = "NT 3.51";
								break;
							case 4:
								os_name = "NT 4.0";
								break;
							case 5:
								if (version.Minor == 0)
									os_name = "2000";
								else
									os_name = "XP";
								break;
							case 6:
								if (version.Minor == 0)
									os_name = "Vista";
								else
									os_name = "7";
								break;
						}

						break;
					}
			}

			// An unrecognised version leaves the name empty and no service pack is appended.
			if (os_name != string.Empty)
			{
				//append ServicePack information
				os_name += getOSServicePackLegacy();
			}

			return os_name;
		}

		private static string getOSServicePackLegacy()
		{
			string servicePack = Environment.OSVersion.ServicePack;

			if (!string.IsNullOrEmpty(servicePack.Trim()))
				return " " + servicePack;

			return string.Empty;
		}

		public static uint GetOSArchitecture()
		{
			uint architecture = 0;

			try
			{
				architecture = (uint)(Environment.Is64BitOperatingSystem ? 64 : 32);
			}

			catch
			{
			}

			// Zero only when the framework property threw; the environment variable is then used.
			if (architecture == 0)
				architecture = getOSArchitectureLegacy();

			return architecture;
		}

		private static uint getOSArchitectureLegacy()
		{
			string value = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");

			if (!string.IsNullOrEmpty(value))
			{
				// Any value that does not start with "x86", ignoring case, such as "AMD64", is
				// taken as 64-bit.
				if (string.Compare(value, 0, "x86", 0, 3, true) != 0)
					return 64;
			}

			return 32;
		}

		public static bool IsWin7()
		{
			Version version = Environment.OSVersion.Version;

			// Any 6.x with a minor above zero counts, so later 6.x releases also return true.
			return (version.Major == 6)
				&& (version.Minor > 0);
		}

		public static int GetPhysicalMemorySizeInMB()
		{
			int physicalMemorySize = -1;

			using (PerformanceCounter pc = new PerformanceCounter("Mono Memory", "Total Physical Memory"))
			{
				// Raw bytes divided by 1048576; for example 8589934592 bytes gives 8192. The int
				// cast caps nothing, so very large values overflow.
				physicalMemorySize = (int)(pc.RawValue / (1024 * 1024));
			}

			return physicalMemorySize;
		}

		internal class IPInfo : IComparable<IPInfo>
		{
			private uint _ipConnectionMetric;
			private string[] _ipAddresses;

			public IPInfo()
			{ }

			public IPInfo(uint ipConnectionMetric, string[] ipAddresses)
			{
				IPConnectionMetric = ipConnectionMetric;
				IPAddresses = ipAddresses;
			}

			public uint IPConnectionMetric
			{
				get
				{
					return _ipConnectionMetric;
				}

				set
				{
					_ipConnectionMetric = value;
				}
			}

			public string[] IPAddresses
			{
				get
				{
					return _ipAddresses;
				}

				set
				{
					_ipAddresses = value;
				}
			}

			/// <summary>
			/// Longer address lists sort first and null lists sort last; equal-length lists that
			/// differ anywhere always return 1, in either direction.
			/// </summary>
			public int CompareTo(IPInfo other)
			{
				string[] x = IPAddresses;
				string[] y = other.IPAddresses;

				if (x == y)
					return 0;

				if ((x == null) && (y != null))
					return 1;

				if ((x != null) && (y == null))
					return -1;

				if (x != null)
				{
					if (x.Length < y.Length)
						return 1;

					if (x.Length > y.Length)
						return -1;

					for (int i = 0; i < x.Length; ++i)
						if (x[i] != y[i])
							return 1;
				}

				return 0;
			}
		}
	}
}
