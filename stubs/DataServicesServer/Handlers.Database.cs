// Stand-in for the Data Services server: raw SQL, database maintenance, traces and the UEC database import,
// handed to a local PostgreSQL server.
//
// The connection string is the environment variable DATASERVICES_POSTGRES, read when the stand-in first
// talks to PostgreSQL; by default Host=localhost;Username=dataservices;Password=dataservices;
// Database=dataservices, the role and database that .ci/postgres creates. An unreachable server answers
// DSInfrastructureException; a statement PostgreSQL rejects answers DSArgumentException with its message.
// PostgreSQL is the stand-in's only database engine, so ExecuteSql* run their text there too: T-SQL that
// PostgreSQL does not accept is rejected as above. A text of several statements runs as one transaction.
// The DataTable ("Result") holds the first result set that has columns, one column per field named as
// PostgreSQL names it (a repeated name gets "_<position>"); timestamptz comes as DateTimeOffset, bool,
// integers, floating point, decimal, string, other date/time types, Guid and bytes as themselves, arrays
// as JSON text, anything else as its invariant string. The JSON is that table as an array of objects, one
// per row, a property per column (DBNull as null).
// RecompileDatabaseObject: PostgreSQL keeps no compiled objects, so it succeeds for a name to_regclass or
// to_regproc finds and answers DSDataNotFoundException for any other.
// Traces: traceXml is not read; a trace records every statement the stand-in sends to PostgreSQL while it
// runs, one line each: the time (ISO 8601), a tab, the statement with its line breaks as spaces. A relative
// filename is taken under the temp folder. The base trace name is the file name without folder and
// extension. Past maxFileSize MB (0: no limit) the trace goes on in <base>_1<ext>, <base>_2<ext>, ... up to
// maxFiles files in all, and then stops; it also stops after durationInMinutes (0: no limit) or StopTrace.
// StartTrace returns the trace's id; GetRunningTraceFilepaths lists the file each running trace writes
// (a null name: every trace).
// ImportUecDatabase: the UEC database is the stand-in table uec_notification (uec_notification.sql) in the
// same database. Each row is stored as an ErrorNotification unless one with the same software instance,
// identifier, time and message is stored already; TotalCount counts the rows read, IgnoredCount those
// skipped, Source is the table and Target the database.

using System.Data;
using System.Globalization;
using System.Text;
using System.Text.Json;
using Npgsql;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed class DatabaseTrace
{
    public int ID { get; init; }
    public string FirstPath { get; init; }
    public DateTimeOffset? Ends { get; init; }
    public long MaxBytes { get; init; }
    public int MaxFiles { get; init; }
    public int FileNumber { get; private set; }
    public long Bytes { get; private set; }

    public string BaseName => Path.GetFileNameWithoutExtension(FirstPath);

    public string FilePath => FileNumber == 0 ? FirstPath : Path.Combine(
        Path.GetDirectoryName(FirstPath), $"{BaseName}_{FileNumber}{Path.GetExtension(FirstPath)}");

    /// <summary>
    /// Appends the line, in the next file when this one is full; false when no file is left.
    /// </summary>
    public bool Write(string line)
    {
        int bytes = Encoding.UTF8.GetByteCount(line);
        if (MaxBytes > 0 && Bytes > 0 && Bytes + bytes > MaxBytes)
        {
            if (FileNumber + 1 >= MaxFiles)
            {
                return false;
            }
            FileNumber++;
            Bytes = 0;
        }
        File.AppendAllText(FilePath, line);
        Bytes += bytes;
        return true;
    }
}

public sealed partial class Handlers
{
    private const string DefaultPostgres = "Host=localhost;Username=dataservices;Password=dataservices;Database=dataservices";

    private static readonly Lazy<NpgsqlDataSource> Postgres = new(() =>
        NpgsqlDataSource.Create(Environment.GetEnvironmentVariable("DATASERVICES_POSTGRES") ?? DefaultPostgres));

    private static readonly HashSet<Type> PlainTypes =
    [
        typeof(bool), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal),
        typeof(string), typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid), typeof(byte[]),
    ];

    public void ExecuteSql(string tsql, MethodArgs args) => ExecutePostgresSql(tsql, args);

    public DataTable ExecuteSqlDataTable(string query, MethodArgs args) => ExecutePostgresSqlDataTable(query, args);

    public string ExecuteSqlJson(string query, MethodArgs args) => ExecutePostgresSqlJson(query, args);

    public void ExecutePostgresSql(string tsql, MethodArgs args) => OnPostgres(tsql, c => c.ExecuteNonQuery());

    public DataTable ExecutePostgresSqlDataTable(string query, MethodArgs args) => OnPostgres(query, c =>
    {
        using NpgsqlDataReader reader = c.ExecuteReader();
        while (reader.FieldCount == 0 && reader.NextResult())
        {
        }
        var table = new DataTable("Result");
        for (int i = 0; i < reader.FieldCount; i++)
        {
            string name = reader.GetName(i);
            Type type = reader.GetDataTypeName(i) == "timestamp with time zone" ? typeof(DateTimeOffset) : reader.GetFieldType(i);
            table.Columns.Add(table.Columns.Contains(name) ? $"{name}_{i}" : name, PlainTypes.Contains(type) ? type : typeof(string));
        }
        while (reader.Read())
        {
            table.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => Cell(reader.GetValue(i))).ToArray());
        }
        return table;
    });

    public string ExecutePostgresSqlJson(string query, MethodArgs args)
    {
        DataTable table = ExecutePostgresSqlDataTable(query, args);
        return JsonSerializer.Serialize(table.Rows.Cast<DataRow>().Select(row => table.Columns.Cast<DataColumn>()
            .ToDictionary(c => c.ColumnName, c => row[c] is DBNull ? null : row[c])));
    }

    public void CheckpointAll(SessionHandle sessionHandle, MethodArgs args) => OnPostgres("CHECKPOINT", c => c.ExecuteNonQuery());

    public void RecompileDatabaseObject(string objectName, SessionHandle sessionHandle, MethodArgs args)
    {
        bool exists = OnPostgres("SELECT to_regclass(@name::text) IS NOT NULL OR to_regproc(@name::text) IS NOT NULL",
            c => (bool)c.ExecuteScalar(), ("name", objectName));
        if (!exists)
        {
            throw new DSDataNotFoundException($"The database holds no object named {objectName}.");
        }
    }

    public int StartTrace(string traceXml, string filename, int durationInMinutes, int maxFileSize, int maxFiles, MethodArgs args)
    {
        if (string.IsNullOrWhiteSpace(filename))
        {
            throw new DSArgumentException("A trace needs a file name.");
        }
        var trace = new DatabaseTrace
        {
            ID = (int)_store.NextId(),
            FirstPath = Path.GetFullPath(filename, Path.GetTempPath()),
            Ends = durationInMinutes > 0 ? DateTimeOffset.Now.AddMinutes(durationInMinutes) : null,
            MaxBytes = maxFileSize > 0 ? maxFileSize * 1024L * 1024L : 0,
            MaxFiles = Math.Max(maxFiles, 1),
        };
        if (RunningTraces(trace.BaseName).Count > 0)
        {
            throw new DSInvalidStateException($"A trace named {trace.BaseName} is running already.");
        }
        try
        {
            File.WriteAllText(trace.FilePath, "");
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            throw new DSIOException($"The trace file {trace.FilePath} cannot be written: {e.Message}");
        }
        _store.Rows<DatabaseTrace>().Add(trace);
        return trace.ID;
    }

    public List<string> GetRunningTraceFilepaths(string baseTraceName, MethodArgs args) =>
        RunningTraces(baseTraceName).Select(t => t.FilePath).ToList();

    public void StopTrace(string baseTraceName, MethodArgs args) =>
        _store.Rows<DatabaseTrace>().RemoveAll(t => baseTraceName == null || HasBaseName(t, baseTraceName));

    public DataOperationActivityExecution ImportUecDatabase(SessionHandle sessionHandle, MethodArgs args)
    {
        const string table = "uec_notification";
        var (read, database) = OnPostgres($"SELECT software_instance_id, error_code_id, subsystem_id, device_type_id, device_instance_id, error_dtm, message FROM {table}", c =>
        {
            using NpgsqlDataReader reader = c.ExecuteReader();
            var rows = new List<ErrorNotification>();
            while (reader.Read())
            {
                rows.Add(new ErrorNotification
                {
                    SoftwareInstanceID = reader.IsDBNull(0) ? null : new DSID(reader.GetInt64(0)),
                    ErrorIdentifier = new ErrorSubsystemDeviceIdentifier(reader.GetInt32(1), reader.GetInt32(2), reader.GetInt32(3), reader.GetInt32(4)),
                    ErrorDateTime = reader.GetFieldValue<DateTimeOffset>(5),
                    Message = reader.IsDBNull(6) ? null : reader.GetString(6),
                });
            }
            return (rows, c.Connection.Database);
        });

        int ignored = 0;
        foreach (ErrorNotification notification in read)
        {
            var id = (ErrorSubsystemDeviceIdentifier)notification.ErrorIdentifier;
            bool stored = _store.Rows<ErrorNotification>().Where(n => n.SoftwareInstanceID?.IntValue == notification.SoftwareInstanceID?.IntValue
                && n.ErrorIdentifier is ErrorSubsystemDeviceIdentifier s
                && (s.ErrorCodeID, s.SubsystemID, s.DeviceTypeID, s.DeviceInstanceID) == (id.ErrorCodeID, id.SubsystemID, id.DeviceTypeID, id.DeviceInstanceID)
                && n.ErrorDateTime == notification.ErrorDateTime && n.Message == notification.Message).Count > 0;
            if (stored)
            {
                ignored++;
            }
            else
            {
                _store.Rows<ErrorNotification>().Add(notification);
            }
        }
        return new DataOperationActivityExecution
        {
            DataOperationType = DataOperationType.UecNotificationsImport,
            TotalCount = read.Count,
            IgnoredCount = ignored,
            Source = table,
            Target = database,
        };
    }

    private static object Cell(object value) => value switch
    {
        DBNull => value,
        DateTime { Kind: DateTimeKind.Utc } utc => new DateTimeOffset(utc),
        _ when PlainTypes.Contains(value.GetType()) => value,
        System.Collections.IEnumerable => JsonSerializer.Serialize(value),
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };

    private static bool HasBaseName(DatabaseTrace trace, string name) =>
        string.Equals(trace.BaseName, name, StringComparison.OrdinalIgnoreCase);

    private List<DatabaseTrace> RunningTraces(string baseTraceName)
    {
        _store.Rows<DatabaseTrace>().RemoveAll(t => t.Ends < DateTimeOffset.Now);
        return _store.Rows<DatabaseTrace>().Where(t => baseTraceName == null || HasBaseName(t, baseTraceName));
    }

    /// <summary>
    /// Writes the statement to the running traces, then runs it with the values given as parameters.
    /// </summary>
    private T OnPostgres<T>(string sql, Func<NpgsqlCommand, T> run, params (string Name, object Value)[] parameters)
    {
        string line = $"{DateTimeOffset.Now:o}\t{sql?.ReplaceLineEndings(" ")}{Environment.NewLine}";
        foreach (DatabaseTrace trace in RunningTraces(null))
        {
            lock (trace)
            {
                if (!trace.Write(line))
                {
                    _store.Rows<DatabaseTrace>().RemoveAll(t => t == trace);
                }
            }
        }

        NpgsqlConnection connection;
        try
        {
            connection = Postgres.Value.OpenConnection();
        }
        catch (Exception e) when (e is NpgsqlException or ArgumentException)
        {
            throw new DSInfrastructureException("PostgreSQL cannot be reached: " + e.Message);
        }
        using (connection)
        using (var command = new NpgsqlCommand(sql, connection))
        {
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            try
            {
                return run(command);
            }
            catch (PostgresException e)
            {
                throw new DSArgumentException($"PostgreSQL rejected the statement: {e.MessageText} (SQLSTATE {e.SqlState})");
            }
        }
    }
}
