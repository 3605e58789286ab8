// Stand-in for the Data Services server: serves the library's SOAP contract over HTTP from memory.
// dotnet run --project stubs/DataServicesServer -- --urls http://localhost:8733

DataServicesServer.StandIn.Build(args).Run();
