// Stand-in for the Data Services server: the web addresses of the viewer site.
//
// The server name is the web host registered last (RegisterWebHost_v2 keeps it as a StoredWebHost), else this
// host's name. The site's base is "RendarioViewer". The pages: WebPageName.Unknown, the only one the library
// names, is the site's start page "/"; other numbers are a DSArgumentException.

using System.Net;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredWebHost(string Name);

public sealed partial class Handlers
{
    private static readonly Dictionary<WebPageName, string> WebPages = new() { [WebPageName.Unknown] = "/" };

    public string GetWebServerName_v2(MethodArgs args) =>
        _store.Rows<StoredWebHost>().All().LastOrDefault()?.Name ?? Dns.GetHostName();

    public string GetWebSiteBaseAddress() => "RendarioViewer";

    public string GetWebPageRelativeAddress_v2(int pageName, MethodArgs args) =>
        WebPages.TryGetValue((WebPageName)pageName, out string path)
            ? path
            : throw new DSArgumentException($"The viewer site has no page {pageName}.");
}
