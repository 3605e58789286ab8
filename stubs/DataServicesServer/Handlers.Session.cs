// Stand-in for the Data Services server: sessions.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredSession(long Id, Session Session);

public sealed partial class Handlers
{
    public SessionHandle BeginSession(Session session, MethodArgs args)
    {
        if (session == null)
        {
            throw new DSArgumentException("BeginSession needs a session.");
        }
        long id = _store.NextId();
        _store.Rows<StoredSession>().Add(new StoredSession(id, session));
        return new SessionHandle(id) { EntryAssemblyName = args?.EntryAssemblyName ?? session.AssemblyName };
    }
}
