// Stand-in for the Data Services server: service version, features and availability.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    private static readonly Version FirstSupportedVersion = new(5, 4, 3, 5272);

    /// <summary>
    /// The stand-in speaks the contract of the library it is built with, so it reports at least that
    /// library's version.
    /// </summary>
    public Version GetServiceVersion(MethodArgs args)
    {
        Version library = typeof(MethodArgs).Assembly.GetName().Version;
        return library > FirstSupportedVersion ? library : FirstSupportedVersion;
    }

    public DSFeatureInfo GetDSFeatureInfo(MethodArgs args) =>
        new() { Features = DSFeatureInfo.DSFeatureType.WebService };

    /// <summary>
    /// The in-memory store is ready as soon as the server answers.
    /// </summary>
    public void WaitForDSAvailability(int timeoutMilliseconds, MethodArgs args)
    {
    }
}
