// Stand-in for the VSA server: an in-memory SQLite database with the schema of the repository's
// EF model, the server logic that the service calls (fn_GenerateKid, the machine filter
// procedure, the table-valued functions in Dialect), a TDS listener in front of it, and the two
// session endpoints over HTTP. Not the product: it only lets the service run with its own code.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Security.Claims;
using Pridavex.Vsa.Api.Odata.Common;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;

namespace VsaServer;

public sealed class StandIn : IAsyncDisposable
{
    public const string SessionPath = "/auth/session";
    public const string PatPath = "/auth/token";

    private static readonly string[] Schemas = { "dbo", "ReportCenter", "kasadmin" };

    private readonly SqliteConnection _db = new("Data Source=:memory:");
    private readonly object _gate = new();
    private readonly string _patSecret;
    private long _lastKid = 100000;
    private TdsListener _tds = null!;
    private WebApplication _web = null!;

    private StandIn(string patSecret) => _patSecret = patSecret;

    public int SqlPort => _tds.Port;
    public int HttpPort { get; private set; }

    public static async Task<StandIn> StartAsync(int sqlPort, int httpPort, string? seedFile, string patSecret)
    {
        var standIn = new StandIn(patSecret);
        standIn.CreateDatabase();
        if (seedFile != null) standIn.Execute(await File.ReadAllTextAsync(seedFile));
        standIn._tds = new TdsListener(sqlPort, standIn.RunSql, standIn.RunProcedure);
        standIn._tds.Start();
        await standIn.StartSessionEndpoints(httpPort);
        return standIn;
    }

    /// <summary>Ends when the process is asked to stop (Ctrl+C, SIGTERM).</summary>
    public Task WaitForShutdownAsync() => _web.WaitForShutdownAsync();

    public async ValueTask DisposeAsync()
    {
        await _web.DisposeAsync();
        _db.Dispose();
    }

    /// <summary>The TDS type of a column of the given SQL Server store type.</summary>
    public static ColumnKind KindOf(string storeType) =>
        Regex.Replace(storeType, @"\(.*", "").Trim().ToLowerInvariant() switch
        {
            "tinyint" => ColumnKind.TinyInt,
            "smallint" => ColumnKind.SmallInt,
            "int" => ColumnKind.Int,
            "bigint" => ColumnKind.BigInt,
            "bit" => ColumnKind.Bit,
            "float" => ColumnKind.Float,
            "real" => ColumnKind.Real,
            "decimal" or "numeric" or "money" or "smallmoney" => ColumnKind.Numeric,
            "datetime" or "smalldatetime" or "date" or "datetime2" => ColumnKind.DateTime,
            "uniqueidentifier" => ColumnKind.Guid,
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => ColumnKind.Binary,
            _ => ColumnKind.String
        };

    private void CreateDatabase()
    {
        _db.Open();
        _db.CreateFunction("fn_GenerateKid", () => Interlocked.Increment(ref _lastKid).ToString(CultureInfo.InvariantCulture), isDeterministic: false);
        _db.CreateFunction("vsa_match", (string? value, string? pattern) => Matches(value, pattern));
        // CHARINDEX here always ignores case, while in SQL Server that depends on the collation.
        _db.CreateFunction("CHARINDEX", (string? find, string? within) =>
            find == null || within == null ? (long?)null : within.IndexOf(find, StringComparison.OrdinalIgnoreCase) + 1);
        _db.CreateFunction("vsa_left", (string? text, long count) => text?[..(int)Math.Min(count, text.Length)]);
        _db.CreateFunction("LEN", (string? text) => text?.TrimEnd(' ').Length);

        var ddl = new StringBuilder();
        foreach (var schema in Schemas) ddl.Append($"ATTACH DATABASE ':memory:' AS [{schema}];\n");
        ddl.Append("CREATE TABLE StandInTokens (Token TEXT PRIMARY KEY, Kind TEXT NOT NULL, SessionId INTEGER, Active INTEGER NOT NULL DEFAULT 1);\n");

        // The repository's own model, built for SQL Server and never connected.
        using var context = new VsaContextApplication(
            new DbContextOptionsBuilder<VsaContextApplication>().UseSqlServer("Server=stand-in").Options, new NoSignedInUser());
        var model = context.GetService<IDesignTimeModel>().Model.GetRelationalModel();
        foreach (var table in model.Tables.Cast<ITableBase>().Concat(model.Views))
        {
            // Columns in the model class's declaration order: the providers' INSERT ... SELECT has no column list.
            var columns = table.EntityTypeMappings
                .SelectMany(mapping => mapping.EntityType.ClrType.GetProperties()
                    .Select(property => mapping.EntityType.FindProperty(property.Name))
                    .Where(property => property != null)
                    .Select(property => table.FindColumn(property!)))
                .Where(column => column != null)
                .Distinct()
                .Select(column => $"[{column!.Name}] {column.StoreType.Replace("(max)", "")}");
            // Views are created here as plain tables that the seed file must fill, where the
            // server computes a view's rows. No column gets a key, NOT NULL, default or identity.
            ddl.Append($"CREATE TABLE [{table.Schema ?? "dbo"}].[{table.Name}] ({string.Join(", ", columns)});\n");
        }

        Execute(ddl.ToString());
    }

    private void Execute(string sql)
    {
        lock (_gate)
        {
            using var command = _db.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }

    private static bool Matches(string? value, string? pattern) =>
        string.IsNullOrEmpty(pattern) || pattern == "*" ||
        (value != null && Regex.IsMatch(value, "^" + Regex.Escape(pattern).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase));

    private IReadOnlyList<StatementResult> RunSql(string sql, IReadOnlyDictionary<string, object?> parameters)
    {
        lock (_gate)
        {
            using var command = _db.CreateCommand();
            command.CommandText = Dialect.ToSqlite(sql);
            foreach (var name in Regex.Matches(command.CommandText, @"@\w+").Select(match => match.Value).Distinct())
            {
                // SQL Server matches parameter names without case.
                if (parameters.TryGetValue(name, out var value)) command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }

            var computedKinds = Dialect.ComputedColumnKinds(sql);
            var results = new List<StatementResult>();
            using var reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var rows = new List<object?[]>();
                while (reader.Read())
                {
                    var row = new object?[reader.FieldCount];
                    for (var i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }

                var columns = Enumerable.Range(0, reader.FieldCount)
                    .Select(i => Column(reader.GetName(i), DeclaredType(reader, i), i < computedKinds.Length ? computedKinds[i] : null, rows.Select(row => row[i])))
                    .ToList();
                results.Add(new StatementResult(columns, rows, rows.Count));
            } while (reader.NextResult());

            // A statement without a result set sends no count of its own. Only a batch with no
            // result sets at all gets one count, taken from RecordsAffected, whereas SQL Server
            // reports each statement's count.
            if (results.Count == 0) results.Add(new StatementResult(Array.Empty<ResultColumn>(), Array.Empty<object?[]>(), Math.Max(reader.RecordsAffected, 0)));
            return results;
        }
    }

    private static string? DeclaredType(SqliteDataReader reader, int ordinal)
    {
        try
        {
            var name = reader.GetDataTypeName(ordinal);
            return name is "INTEGER" or "REAL" or "TEXT" or "BLOB" or "NULL" ? null : name;
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }

    private static ResultColumn Column(string name, string? declaredType, ColumnKind? computedKind, IEnumerable<object?> values)
    {
        var present = values.Where(value => value != null).ToList();
        var kind = declaredType != null ? KindOf(declaredType)
            : computedKind ?? (present.Count == 0 || present.Any(value => value is string) ? ColumnKind.String
                : present.All(value => value is long number && number is >= int.MinValue and <= int.MaxValue) ? ColumnKind.Int
                : present.All(value => value is long) ? ColumnKind.BigInt
                : present.Any(value => value is byte[]) ? ColumnKind.Binary
                : ColumnKind.Float);
        var scale = kind == ColumnKind.Numeric
            ? present.Select(value => (int)Convert.ToDecimal(value, CultureInfo.InvariantCulture).Scale).DefaultIfEmpty(0).Max()
            : 0;
        return new ResultColumn(name, kind, (byte)Math.Min(scale, 10));
    }

    /// <summary>The server's stored procedures, by name.</summary>
    private IReadOnlyList<StatementResult> RunProcedure(string name, IReadOnlyDictionary<string, object?> parameters)
    {
        var procedure = name.Split('.').Last().Trim('[', ']');
        // Only this one procedure exists here, and any other name fails as not found.
        if (!procedure.Equals("sp_SetupFilteredMachineListQueryBySessionId", StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException($"Could not find stored procedure '{name}'.");

        // The query text of the agents the app session may see: its partition, its machine filter
        // and its group filter. It names only the session id; the filters are read from appSession.
        var sessionId = Convert.ToInt64(parameters["@SessionId"], CultureInfo.InvariantCulture);
        var query = "SELECT a.agentGuid FROM (SELECT AgentId AS agentGuid, PartitionId, MachineId, GroupId FROM dbo.VAgents) a " +
                    $"JOIN dbo.appSession s ON s.appSessionId = {sessionId} " +
                    "WHERE a.PartitionId = s.partitionId AND vsa_match(a.MachineId, s.machineIdFil) AND vsa_match(a.GroupId, s.groupIdFil)";
        return new[] { new StatementResult(new[] { new ResultColumn("", ColumnKind.String) }, new[] { new object?[] { query } }, 1) };
    }

    private long? TokenSession(string token, string kind)
    {
        lock (_gate)
        {
            using var command = _db.CreateCommand();
            command.CommandText = "SELECT SessionId FROM StandInTokens WHERE Token = $token AND Kind = $kind AND Active = 1";
            command.Parameters.AddWithValue("$token", token);
            command.Parameters.AddWithValue("$kind", kind);
            return command.ExecuteScalar() as long?;
        }
    }

    private async Task StartSessionEndpoints(int port)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        _web = builder.Build();

        _web.MapGet(SessionPath, (HttpRequest request) =>
        {
            var header = request.Headers.Authorization.ToString();
            var sessionId = header.StartsWith("Bearer ") ? TokenSession(header["Bearer ".Length..], "session") : null;
            return sessionId == null
                ? Results.Unauthorized()
                : Results.Json(new Dictionary<string, string> { ["Result"] = sessionId.Value.ToString(CultureInfo.InvariantCulture) });
        });

        _web.MapPost(PatPath, async (HttpRequest request) =>
        {
            var expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("VSA_ODATA_API:" + _patSecret));
            if (request.Headers.Authorization.ToString() != expected) return Results.Unauthorized();
            var form = await request.ReadFormAsync();
            var sessionId = TokenSession(form["token"].ToString(), "pat");
            return sessionId == null
                ? Results.Json(new Dictionary<string, object> { ["active"] = false })
                : Results.Json(new Dictionary<string, object> { ["active"] = true, ["sessionId"] = sessionId.Value });
        });

        await _web.StartAsync();
        var address = _web.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        HttpPort = new Uri(address).Port;
    }

    /// <summary>Building the model reads no user.</summary>
    private sealed class NoSignedInUser : IUserPrincipalResolverService
    {
        public ClaimsPrincipal GetUser() => new();
    }
}
