/*
 * Runs raw SQL against the PostgreSQL database behind the service and checks checkpointing, object
 * recompiling, tracing and the UEC notification import. Every SQL method takes the statement's
 * hash as its second argument, computed with sql.GetHashCode(), and the last test shows a
 * mismatched hash refused with DSSecurityException before any request. Table and trace names carry
 * a Guid so runs sharing the database do not collide.
 */
using System.Data;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class DatabaseTests(StandInFixture standIn)
{
    private QueryMethods Query => standIn.Service.QueryMethods;

    [Fact]
    public void Raw_sql_creates_a_table_fills_it_and_reads_it_back_as_a_datatable_and_as_json()
    {
        // The "N" format drops the hyphens, leaving a valid unquoted table name.
        string table = "raw_sql_" + Guid.NewGuid().ToString("N");
        Sql(Query.ExecutePostgresSql, $"CREATE TABLE {table} (id int, name text)");
        Sql(Query.ExecuteSql, $"INSERT INTO {table} VALUES (1, 'one'), (2, 'two')");
        string select = $"SELECT id, name FROM {table} ORDER BY id";

        // string.GetHashCode varies between processes in .NET, so the hash is computed here from
        // the exact SQL text sent.
        DataTable read = Query.ExecutePostgresSqlDataTable(select, select.GetHashCode());
        Assert.Equal(new[] { 1, 2 }, read.Rows.Cast<DataRow>().Select(r => (int)r["id"]));
        Assert.Equal("two", Query.ExecuteSqlDataTable(select, select.GetHashCode()).Rows[1]["name"]);
        // Both JSON methods must give this exact text: one object per row, keyed by column name,
        // in row order.
        const string json = """[{"id":1,"name":"one"},{"id":2,"name":"two"}]""";
        Assert.Equal(json, Query.ExecutePostgresSqlJson(select, select.GetHashCode()));
        Assert.Equal(json, Query.ExecuteSqlJson(select, select.GetHashCode()));
        // Text in the int column fails in the database and surfaces as DSArgumentException.
        Assert.Throws<DSArgumentException>(() => Sql(Query.ExecutePostgresSql, $"INSERT INTO {table} VALUES ('x')"));

        Sql(Query.ExecutePostgresSql, $"DROP TABLE {table}");
    }

    [Fact]
    public void Checkpoint_writes_a_new_checkpoint()
    {
        const string lsn = "SELECT checkpoint_lsn FROM pg_control_checkpoint()";
        // The LSN of the latest checkpoint, compared as a raw cell before and after CheckpointAll.
        object before = Query.ExecutePostgresSqlDataTable(lsn, lsn.GetHashCode()).Rows[0][0];

        standIn.Service.AdminMethods.CheckpointAll();

        Assert.NotEqual(before, Query.ExecutePostgresSqlDataTable(lsn, lsn.GetHashCode()).Rows[0][0]);
    }

    [Fact]
    public void Recompile_succeeds_for_an_object_the_database_holds_and_faults_for_a_missing_one()
    {
        var admin = standIn.Service.AdminMethods;

        // pg_catalog.pg_class exists in every PostgreSQL database, so this must succeed, while a
        // random name must not be found.
        admin.RecompileDatabaseObject("pg_catalog.pg_class");
        Assert.Throws<DSDataNotFoundException>(() => admin.RecompileDatabaseObject("missing_" + Guid.NewGuid().ToString("N")));
    }

    [Fact]
    public void A_trace_records_the_statements_sent_until_it_is_stopped()
    {
        var admin = standIn.Service.AdminMethods;
        string name = "trace-" + Guid.NewGuid().ToString("N");
        string path = Path.Combine(Path.GetTempPath(), name + ".trc");

        admin.StartTrace("<Trace />", path, durationInMinutes: 5, maxFileSize: 1, maxFiles: 2);
        // The running trace is found by the file name without its .trc extension, and the full
        // path given to StartTrace comes back.
        Assert.Equal(new[] { path }, admin.GetRunningTraceFilepaths(name));
        Sql(Query.ExecutePostgresSql, $"SELECT 'during {name}'");
        admin.StopTrace(name);
        // Sent after StopTrace, so the file must not contain it.
        Sql(Query.ExecutePostgresSql, $"SELECT 'after {name}'");

        Assert.Empty(admin.GetRunningTraceFilepaths(name));
        string recorded = File.ReadAllText(path);
        Assert.Contains($"SELECT 'during {name}'", recorded);
        Assert.DoesNotContain($"after {name}", recorded);
        File.Delete(path);
    }

    [Fact]
    public void The_uec_database_import_stores_the_logged_notifications_once()
    {
        var alarms = standIn.Service.AlarmMethods;
        var day = new DateTimeOffset(1999, 5, 6, 0, 0, 0, TimeSpan.Zero);
        // Emptying the source table makes the import see exactly the two rows inserted next.
        Sql(Query.ExecutePostgresSql, "DELETE FROM uec_notification");
        Sql(Query.ExecutePostgresSql, "INSERT INTO uec_notification VALUES (41, 2, 3, 4, 301, '1999-05-06 01:00+00', 'door open'),"
            + " (42, 2, 3, 4, 302, '1999-05-06 02:00+00', 'vacuum lost')");

        DataOperationActivityExecution import = alarms.ImportUecDatabase();
        Assert.Equal((DataOperationType.UecNotificationsImport, 2, 0), (import.DataOperationType, import.TotalCount, import.IgnoredCount));
        DataTable read = alarms.GetErrorNotificationsByDate(day, day.AddDays(1), null);
        // The first value of each inserted row arrives as SoftwareInstanceID and the fifth as
        // ErrorCodeID, newest first.
        Assert.Equal(new[] { (302, "vacuum lost", 42L), (301, "door open", 41L) },
            read.Rows.Cast<DataRow>().Select(r => ((int)r["ErrorCodeID"], (string)r["Message"], (long)r["SoftwareInstanceID"])));

        import = alarms.ImportUecDatabase();
        // The second import sees the same two rows, ignores both and adds no notifications.
        Assert.Equal((2, 2), (import.TotalCount, import.IgnoredCount));
        Assert.Equal(2, alarms.GetErrorNotificationsByDate(day, day.AddDays(1), null).Rows.Count);
    }

    [Fact]
    public void A_wrong_hash_is_refused_before_any_call()
    {
        var query = new Service("localhost:1", ServiceBindingType.Http).QueryMethods;
        const string sql = "SELECT 1";
        int wrong = sql.GetHashCode() + 1;

        Assert.Throws<DSSecurityException>(() => query.ExecuteSql(sql, wrong));
        Assert.Throws<DSSecurityException>(() => query.ExecutePostgresSql(sql, wrong));
        Assert.Throws<DSSecurityException>(() => query.ExecuteSqlDataTable(sql, wrong));
        Assert.Throws<DSSecurityException>(() => query.ExecutePostgresSqlDataTable(sql, wrong));
        Assert.Throws<DSSecurityException>(() => query.ExecuteSqlJson(sql, wrong));
        Assert.Throws<DSSecurityException>(() => query.ExecutePostgresSqlJson(sql, wrong));
    }

    /// <summary>
    /// Passes the SQL's own hash and false for the third parameter of the given method.
    /// </summary>
    private static void Sql(Action<string, int, bool> execute, string sql) => execute(sql, sql.GetHashCode(), false);
}
