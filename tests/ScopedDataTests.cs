/*
 * Checks which rows each scoped entity set returns for different sessions. It also checks that a
 * set whose database view has been renamed away answers 501, with a message naming the view's
 * entity.
 */
using System.Net;
using Xunit;

namespace Backend.Tests;

[Collection("service")]
public class ScopedDataTests(ServiceFixture service)
{
    [Fact]
    public async Task ServiceDeskSetsShowTheIncidentsOfThePartitionInTheSessionsMachineGroups()
    {
        Assert.Equal(new[] { "11", "12" }, await service.Values("/odata/v1/ServiceDeskTickets", "TicketId", "sessionId=601"));
        Assert.Equal(new[] { "11" }, await service.Values("/odata/v1/ServiceDeskTickets", "TicketId", "sessionId=602"));
        Assert.Equal(new[] { "12" }, await service.Values("/odata/v1/ServiceDeskTickets", "TicketId", "sessionId=603"));
        // Sessions 601 and 604 both see both incidents, while 602 and 603 each see only one, so
        // the groups differ per session and not just per partition.
        Assert.Equal(new[] { "11", "12" }, await service.Values("/odata/v1/ServiceDeskTickets", "TicketId", "sessionId=604"));
    }

    [Fact]
    public async Task TicketingSetsShowTheLegacyTicketsOfThePartition()
    {
        // With no cookie given, Values signs in as session 601.
        Assert.Equal(new[] { "31", "32" }, await service.Values("/odata/v1/TicketingSummary", "TicketId"));
        Assert.Equal(new[] { "31" }, await service.Values("/odata/v1/TicketingSummary", "TicketId", "sessionId=602"));
        Assert.Equal(new[] { "31", "32" }, await service.Values("/odata/v1/TicketingSummary", "TicketId", "sessionId=604"));
    }

    [Fact]
    public async Task OrganizationSetsShowTheOrganizationsOfThePartition()
    {
        Assert.Equal(new[] { "51" }, await service.Values("/odata/v1/SystemOrganizations", "OrgRecordId"));
    }

    [Fact]
    public async Task PartitionOnlySetsShowTheRowsOfThePartition()
    {
        Assert.Equal(new[] { "71" }, await service.Values("/odata/v1/UserSessions", "UserSessionId"));
    }

    [Fact]
    public async Task ASetWhoseViewIsMissingAnswers501()
    {
        // This baseline runs with the view in place, so the 501 below can be traced to the rename
        // alone.
        Assert.Equal(new[] { "91" }, await service.Values("/odata/v1/SoftwareManagementAlertProfiles", "SoftwareManagementAlertProfileId"));

        // The fixture is shared by the whole collection, so the finally block must restore the
        // view name or later tests against this set would fail.
        await service.Sql("ALTER TABLE dbo.VSoftwareManagementAlertProfiles RENAME TO VSoftwareManagementAlertProfilesAway");
        try
        {
            var (status, body) = await service.Get("/odata/v1/SoftwareManagementAlertProfiles", "sessionId=601");
            Assert.Equal(HttpStatusCode.NotImplemented, status);
            // The expected message names the entity in the singular,
            // VSoftwareManagementAlertProfile, not the plural view name.
            Assert.Contains("Db View doesn't exist for the entity VSoftwareManagementAlertProfile", body);
        }
        finally
        {
            await service.Sql("ALTER TABLE dbo.VSoftwareManagementAlertProfilesAway RENAME TO VSoftwareManagementAlertProfiles");
        }
    }
}
