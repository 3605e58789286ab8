// Stand-in for the Data Services server: hosting and the one endpoint the library's BasicHttpBinding calls.

using Microsoft.AspNetCore.Builder;

namespace DataServicesServer;

public static class StandIn
{
    public const string ServicePath = "/DataServices/Service/v1/Service.svc/basic";

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.WebHost.ConfigureKestrel(o => o.Limits.MaxRequestBodySize = null);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);

        var app = builder.Build();
        var dispatcher = new SoapDispatcher(new Handlers(new Store()));
        app.MapPost(ServicePath, dispatcher.HandleAsync);
        return app;
    }

    /// <summary>
    /// Starts a stand-in on <paramref name="url"/> (port 0 picks a free one); the bound address is in Urls.
    /// </summary>
    public static async Task<WebApplication> StartAsync(string url)
    {
        var app = Build(["--urls", url]);
        await app.StartAsync();
        return app;
    }
}
