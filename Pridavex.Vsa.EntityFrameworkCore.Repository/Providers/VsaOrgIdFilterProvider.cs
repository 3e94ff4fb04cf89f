/*
 * Fills and clears the list of organization IDs kept for each report session in
 * ReportCenter.OrganizationFilterList. Populating joins the application session to its admin scope
 * to get the scope reference and the partition. It then inserts each organization ID returned by
 * the scoped-organization function under the new report session ID.
 */
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.EntityFrameworkCore;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class VsaOrgIdFilterProvider : IVsaOrgIdFilterProvider
{
    readonly VsaContextApplication _vsaContext;

    public VsaOrgIdFilterProvider(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }

    public async Task DeleteOrganizationFiltersForReportSession(string reportSessionId)
    {
        // The interpolated value is sent as a parameter, and every row of the given report session
        // is removed.
        await _vsaContext.Database.ExecuteSqlInterpolatedAsync(
            $"DELETE FROM ReportCenter.OrganizationFilterList WHERE ReportSessionId = {reportSessionId};");
    }

    public async Task PopulateOrganizationFilterTable(int appSessionId, string newReportSessionId)
    {
        // This is an inner join, so a session whose AdminScopeFk matches no admin scope yields no
        // row, and FirstAsync then throws before anything is inserted.
        var data = await (
            from session in _vsaContext.AppSessions
            join scope in _vsaContext.AdminScopes on session.AdminScopeFk equals scope.Id
            where session.AppSessionId == appSessionId
            select new { scope.Ref, session.PartitionId }
        ).FirstAsync();

        // The scope is passed by its reference text, not by its numeric key.
        object[] parameters = {
            new SqlParameter("ReportSessionId", newReportSessionId),
            new SqlParameter("partitionID", data.PartitionId),
            new SqlParameter("ScopeName", data.Ref)
        };

        await _vsaContext.Database.ExecuteSqlRawAsync(@"INSERT ReportCenter.OrganizationFilterList 
                                        SELECT dbo.fn_GenerateKid(), @ReportSessionId, ID 
                                        FROM dbo.fn_GetScopedOrganizationsForFilter(@PartitionId, @ScopeName)", parameters);
    }
}
