// Stand-in for the Data Services server: what it tells of itself, and the package info it swaps.
//
// ServerInfo describes this host (name, OS, architecture, processors, memory, the loopback address it listens
// on) and the service (the version and features of Handlers.System.cs, the results directory of
// Handlers.ResultsPath.cs as DefaultStorageDirectory, the endpoint path as WebService); it lists no database
// service and no database, as the store is in memory.
// UpdateDSPackageInfo_v2 returns the package as sent with that ServerInfo as its Server, and no exceptions.

using System.Net;
using System.Runtime.InteropServices;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public UpdateDSPackageInfoReturnVals UpdateDSPackageInfo_v2(DSPackageInfo dsPackageinfo, MethodArgs args)
    {
        DSPackageInfo package = dsPackageinfo ?? new DSPackageInfo();
        package.Server = GetDSServerInfo(args);
        return new UpdateDSPackageInfoReturnVals { DsPackageInfo = package, Exceptions = [] };
    }

    public ServerInfo GetDSServerInfo(MethodArgs args) => new()
    {
        Computer = new ComputerInfo
        {
            NetworkName = Dns.GetHostName(),
            OSVersion = RuntimeInformation.OSDescription,
            OSArchitecture = RuntimeInformation.OSArchitecture.ToString(),
            Processors = Environment.ProcessorCount,
            PhysicalMemoryMb = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20),
            IPAddress = IPAddress.Loopback.ToString(),
        },
        DSService = new DSServiceInfo
        {
            Version = GetServiceVersion(args),
            DefaultStorageDirectory = GetDefaultResultsPath_v2(args),
            WebService = StandIn.ServicePath,
        },
        DSFeatureInfo = GetDSFeatureInfo(args),
    };
}
