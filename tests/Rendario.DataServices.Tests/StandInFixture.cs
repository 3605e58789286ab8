using DataServicesServer;
using Microsoft.AspNetCore.Builder;
using Rendario.DataServices;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

/// <summary>
/// Starts the stand-in server on a free loopback port and points the library's process-wide service at it.
/// </summary>
public sealed class StandInFixture : IAsyncLifetime
{
    private WebApplication _server;

    public string Address { get; private set; }

    public Service Service => DSInstance.Service;

    public async Task InitializeAsync()
    {
        _server = await StandIn.StartAsync("http://127.0.0.1:0");
        Address = "localhost:" + new Uri(_server.Urls.First()).Port;
        DSInstance.Initialize(Address, ServiceBindingType.Http);
    }

    public async Task DisposeAsync() => await _server.DisposeAsync();
}

[CollectionDefinition(Name)]
public sealed class StandInCollection : ICollectionFixture<StandInFixture>
{
    public const string Name = "Data Services stand-in";
}
