/*
 * Calls the running service over HTTP and checks four things about agent data. Agent sets are
 * narrowed by the session named in the cookie. OData query options are applied. The ReportCenter
 * filter lists are empty once a response has been sent. A lookup by key also respects the session.
 * Every class in the "service" collection shares one fixture, so they all see the same seeded
 * database.
 */
using System.Net;
using System.Text.Json;
using Xunit;

namespace Backend.Tests;

[Collection("service")]
public class AgentDataTests(ServiceFixture service)
{
    [Fact]
    public async Task AgentScopedSetsShowOnlyTheAgentsOfTheSessionsPartitionAndFilters()
    {
        // Values sorts what it returns, so these arrays are compared in sorted order and the order
        // of rows in the response does not matter.
        Assert.Equal(new[] { "1001", "1002", "1003" }, await service.Values("/odata/v1/Agents", "AgentId", "sessionId=601"));
        Assert.Equal(new[] { "1001", "1003" }, await service.Values("/odata/v1/Agents", "AgentId", "sessionId=602"));
        Assert.Equal(new[] { "1001", "1002" }, await service.Values("/odata/v1/Agents", "AgentId", "sessionId=603"));
        // For the same session, AgentStatuses returns fewer agents than Agents, so its scoping is
        // checked on its own rather than inferred from Agents.
        Assert.Equal(new[] { "1001", "1002" }, await service.Values("/odata/v1/AgentStatuses", "AgentId", "sessionId=601"));
        Assert.Equal(new[] { "1001" }, await service.Values("/odata/v1/AgentStatuses", "AgentId", "sessionId=602"));
    }

    [Fact]
    public async Task QueryOptionsFilterSelectOrderPageAndCount()
    {
        // The filter mixes and/or with contains and startswith. Three rows match, and $count must
        // report all three even though $skip and $top trim the page. The rows are sorted by
        // MachineName descending, the first is skipped, and the next two come back as PC2 and PC1.
        var (status, body) = await service.Get(
            "/odata/v1/Agents?$filter=(contains(MachineName,'1') and IsOnline eq 1) or startswith(MachineId,'pc2')" +
            "&$select=AgentId,MachineName&$orderby=MachineName desc&$skip=1&$top=2&$count=true", "sessionId=601");

        Assert.Equal(HttpStatusCode.OK, status);
        var answer = JsonDocument.Parse(body).RootElement;
        Assert.Equal(3, answer.GetProperty("@odata.count").GetInt32());
        var rows = answer.GetProperty("value").EnumerateArray().ToArray();
        Assert.Equal(new[] { "PC2", "PC1" }, rows.Select(row => row.GetProperty("MachineName").GetString()));
        // EnumerateObject counts every property in a row, so exactly two means $select left
        // nothing beyond AgentId and MachineName.
        Assert.All(rows, row => Assert.Equal(2, row.EnumerateObject().Count()));

        // No cookie is passed here, so Values uses sessionId=601. This checks that a
        // DateTimeOffset literal is compared correctly.
        Assert.Equal(new[] { "1002", "1003" },
            await service.Values("/odata/v1/Agents?$filter=LastCheckInTime gt 2026-12-01T12:00:00Z", "AgentId"));
    }

    [Fact]
    public async Task TheReportSessionsFilterRowsAreGoneAfterTheResponse()
    {
        foreach (var set in new[] { "Agents", "ServiceDeskTickets", "TicketingSummary", "SystemOrganizations" })
        {
            // NotEmpty makes sure each set really returned rows, so an empty list below cannot
            // just mean that nothing was asked for.
            Assert.NotEmpty(await service.Values($"/odata/v1/{set}", "PartitionId"));
        }

        foreach (var list in new[] { "MachineFilterList", "IncidentsFilterList", "TicketingFilterList", "OrganizationFilterList" })
        {
            Assert.Equal(0, await service.Sql($"SELECT COUNT(*) FROM ReportCenter.{list}"));
        }
    }

    [Fact]
    public async Task AnAgentByKeyIsFoundOnlyWhenTheSessionMaySeeIt()
    {
        var (status, body) = await service.Get("/odata/v1/Agents('1003')", "sessionId=602");
        Assert.Equal(HttpStatusCode.OK, status);
        Assert.Equal("SRV1", JsonDocument.Parse(body).RootElement.GetProperty("MachineName").GetString());

        // A key that exists but lies outside session 602's view answers 404, the same as a missing
        // key, so the answer does not reveal whether the key exists.
        Assert.Equal(HttpStatusCode.NotFound, (await service.Get("/odata/v1/Agents('1002')", "sessionId=602")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await service.Get("/odata/v1/Agents('2001')", "sessionId=601")).Status);
    }
}
