// Stand-in for the Data Services server: the in-memory store every handler works on.

using System.Collections.Concurrent;
using Rendario.DataServices.Types;

namespace DataServicesServer;

/// <summary>
/// One table per row type, and one id counter shared by all of them, so an id of one kind never
/// names a row of another.
/// </summary>
public sealed class Store
{
    private long _lastId;
    private readonly ConcurrentDictionary<Type, object> _tables = new();

    public long NextId() => Interlocked.Increment(ref _lastId);

    /// <summary>
    /// A new id that keeps the Guid the client sent, if any.
    /// </summary>
    public DSID NewDSID(DSID sent = null)
    {
        var dsid = new DSID(NextId());
        return sent == null || sent.Guid == Guid.Empty ? dsid : DSID.Parse($"{dsid.DBID},{dsid.IntValue},{sent.Guid}");
    }

    public Table<T> Rows<T>() => (Table<T>)_tables.GetOrAdd(typeof(T), _ => new Table<T>());

    /// <summary>
    /// Every stored row that is an element, of whatever table.
    /// </summary>
    public IEnumerable<Element> Elements() => _tables.Values.Cast<ITable>().SelectMany(t => t.Rows()).OfType<Element>();
}

public interface ITable
{
    IEnumerable<object> Rows();
}

public sealed class Table<T> : ITable
{
    private readonly List<T> _rows = [];

    public void Add(T row)
    {
        lock (_rows) _rows.Add(row);
    }

    public void AddRange(IEnumerable<T> rows)
    {
        lock (_rows) _rows.AddRange(rows);
    }

    public List<T> All() => Where(_ => true);

    IEnumerable<object> ITable.Rows() => All().Cast<object>();

    public List<T> Where(Func<T, bool> predicate)
    {
        lock (_rows) return _rows.Where(predicate).ToList();
    }

    public int RemoveAll(Predicate<T> match)
    {
        lock (_rows) return _rows.RemoveAll(match);
    }

    /// <summary>
    /// Removes the rows that match and adds <paramref name="row"/>, as one step.
    /// </summary>
    public void Replace(Predicate<T> match, T row)
    {
        lock (_rows)
        {
            _rows.RemoveAll(match);
            _rows.Add(row);
        }
    }
}
