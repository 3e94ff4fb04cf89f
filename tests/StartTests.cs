/*
 * Checks the endpoints that work without signing in: the OData metadata, the Swagger document and
 * the error route. It also checks that a failure inside an action answers a 500 problem body that
 * does not name the missing view.
 */
using System.Net;
using System.Text.Json;
using Xunit;

namespace Backend.Tests;

[Collection("service")]
public class StartTests(ServiceFixture service)
{
    [Fact]
    public async Task MetadataWithoutSigningInPublishesTheSetsAndTheAgentsDescription()
    {
        var (status, metadata) = await service.Get("/odata/v1/$metadata");

        Assert.Equal(HttpStatusCode.OK, status);
        // Splitting on the tag gives one more piece than there are tags, so the count is pieces
        // minus one. For example, two tags give three pieces, and three minus one is two.
        Assert.Equal(111, metadata.Split("<EntitySet ").Length - 1);
        Assert.Contains("<EntitySet Name=\"Agents\" EntityType=\"Pridavex.Vsa.EntityFrameworkCore.Repository.Models.Agent\"", metadata);
        Assert.Contains("<Annotation Term=\"Org.OData.Core.V1.Description\" String=\"Agents Set\" />", metadata);
        var machineGroup = metadata[metadata.IndexOf("<EntityType Name=\"MachineGroup\"")..];
        // The slice runs from the MachineGroup type up to its first closing tag, so OrgRecordId
        // appearing on other types does not affect this check.
        Assert.DoesNotContain("OrgRecordId", machineGroup[..machineGroup.IndexOf("</EntityType>")]);
    }

    [Fact]
    public async Task SwaggerDocumentListsTheSets()
    {
        var (status, document) = await service.Get("/swagger/v1/swagger.json");

        Assert.Equal(HttpStatusCode.OK, status);
        var paths = JsonDocument.Parse(document).RootElement.GetProperty("paths");
        Assert.True(paths.TryGetProperty("/odata/v1/Agents", out _));
        Assert.True(paths.TryGetProperty("/odata/v1/ServiceDeskTickets", out _));
    }

    [Fact]
    public async Task ErrorAndAnUnhandledFailureAnswerAProblemWithoutDetails()
    {
        // The error route answers 500 even when called directly with no failure behind it.
        var (status, problem) = await service.Get("/error");
        Assert.Equal(HttpStatusCode.InternalServerError, status);
        Assert.Equal(500, JsonDocument.Parse(problem).RootElement.GetProperty("status").GetInt32());

        // The legacy ticket filter reads this view inside the action, so its absence fails the request.
        await service.Sql("ALTER TABLE dbo.VTicketingSummaries RENAME TO VTicketingSummariesAway");
        // The response is only captured inside try, and the asserts come after finally, so the
        // view is restored before any assertion can throw.
        try
        {
            (status, problem) = await service.Get("/odata/v1/TicketingSummary", "sessionId=601");
        }
        finally
        {
            await service.Sql("ALTER TABLE dbo.VTicketingSummariesAway RENAME TO VTicketingSummaries");
        }

        Assert.Equal(HttpStatusCode.InternalServerError, status);
        Assert.Equal(500, JsonDocument.Parse(problem).RootElement.GetProperty("status").GetInt32());
        // The body still has status 500 but must not echo the missing view's name.
        Assert.DoesNotContain("VTicketingSummaries", problem);
    }
}
