using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.SqlClient;
using VsaServer;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Starts the stand-in for the VSA server on free ports with the tests' own seed, then the service
/// with settings pointing at it; tests call the service over HTTP as a reporting tool would.
/// </summary>
public sealed class ServiceFixture : IAsyncLifetime
{
    private const string PatSecret = "tests-secret";
    private StandIn _vsaServer = null!;
    private WebApplicationFactory<Program> _service = null!;

    public async Task InitializeAsync()
    {
        _vsaServer = await StandIn.StartAsync(0, 0, Path.Combine(AppContext.BaseDirectory, "test-data.sql"), PatSecret);
        var endpoints = $"http://127.0.0.1:{_vsaServer.HttpPort}";
        _service = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
            .UseSetting("ConnectionStrings:VSA", ConnectionString)
            .UseSetting("VsaApiSessionEndpoint", endpoints + StandIn.SessionPath)
            .UseSetting("VsaApiPatEndpoint", endpoints + StandIn.PatPath)
            .UseSetting("VsaApiPatSecretKey", PatSecret));
    }

    private string ConnectionString => $"Server=127.0.0.1,{_vsaServer.SqlPort};Database=ksubscribers;User Id=tests;Password=tests;Encrypt=False";

    /// <summary>GET as a reporting tool: a cookie header and an Authorization header when given.</summary>
    public async Task<(HttpStatusCode Status, string Body)> Get(string path, string? cookie = null, AuthenticationHeaderValue? authorization = null)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, path);
        if (cookie != null) request.Headers.Add("Cookie", cookie);
        request.Headers.Authorization = authorization;
        using var response = await _service.CreateClient().SendAsync(request);
        return (response.StatusCode, await response.Content.ReadAsStringAsync());
    }

    /// <summary>The values of one property over the rows of an OData collection answer.</summary>
    public async Task<string[]> Values(string path, string property, string cookie = "sessionId=601")
    {
        var (status, body) = await Get(path, cookie);
        Assert.Equal(HttpStatusCode.OK, status);
        return JsonDocument.Parse(body).RootElement.GetProperty("value").EnumerateArray()
            .Select(row => row.GetProperty(property).ToString()).OrderBy(value => value).ToArray();
    }

    /// <summary>Runs SQL on the VSA database as another client of it would.</summary>
    public async Task<object?> Sql(string sql)
    {
        await using var connection = new SqlConnection(ConnectionString);
        await connection.OpenAsync();
        await using var command = new SqlCommand(sql, connection);
        return await command.ExecuteScalarAsync();
    }

    public async Task DisposeAsync()
    {
        await _service.DisposeAsync();
        await _vsaServer.DisposeAsync();
    }
}

[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture>
{
}
