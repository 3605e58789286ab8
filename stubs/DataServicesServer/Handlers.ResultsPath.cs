// Stand-in for the Data Services server: the results storage path.
//
// One directory under the system temp folder, created when asked for, so it always exists.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public string GetDefaultResultsPath_v2(MethodArgs args) =>
        Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DataServicesStandIn", "Results")).FullName;
}
