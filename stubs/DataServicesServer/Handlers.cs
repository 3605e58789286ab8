// Stand-in for the Data Services server: the handlers, one public method per IService operation the
// library calls, named and typed as the contract declares. One file per area of the contract.

namespace DataServicesServer;

public sealed partial class Handlers
{
    private readonly Store _store;

    public Handlers(Store store)
    {
        _store = store;
    }
}
