/*
 * Fills and clears the list of ticket IDs kept for each report session in
 * ReportCenter.TicketingFilterList. Populating loads the application session and builds partition,
 * group and scope parameters from it. It then inserts each ID returned by the ticket context
 * function under the new report session ID, each row with a generated key.
 */
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.Extensions.Logging;
using System;


namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class VsaTicketIdFilterProvider : IVsaTicketIdFilterProvider
{
    readonly VsaContextApplication _vsaContext;

    public VsaTicketIdFilterProvider(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }

    public async Task DeleteTicketFiltersForReportSession(string reportSessionId)
    {
        await _vsaContext.Database.ExecuteSqlInterpolatedAsync(
            $"DELETE FROM ReportCenter.TicketingFilterList WHERE ReportSessionId = {reportSessionId};");
    }

    public async Task PopulateTicketFilterTable(int appSessionId, string newReportSessionId)
    {
        // FirstAsync throws when the session ID is unknown, so nothing is inserted.
        AppSession session = await _vsaContext.AppSessions.FirstAsync(_ => _.AppSessionId == appSessionId);

        string scopeId = session?.AdminScopeFk?.ToString();

        // A group filter that is empty or "*" becomes SQL NULL, and the organization filter is
        // always NULL. Unlike the incident list, no machine, department or service desk filter is
        // built.
        object[] parameters = {
            new SqlParameter("ReportSessionId", newReportSessionId),
            new SqlParameter("AdminID", session.AdminId),
            new SqlParameter("partitionID", session.PartitionId),
            new SqlParameter("OrganizationFilter", DBNull.Value),
            new SqlParameter("MachineGroupFilter", string.IsNullOrEmpty(session.GroupIdFil) || session.GroupIdFil == "*" ? DBNull.Value : session.GroupIdFil),
            new SqlParameter("ScopeId", scopeId ?? (object)DBNull.Value)
        };


        // The scope parameter carries AdminScopeFk as text, or NULL when the session has no scope.
        string sql = @"INSERT ReportCenter.TicketingFilterList 
            SELECT dbo.fn_GenerateKid(), @ReportSessionId, ID
                FROM kasadmin.fn_GetTicketContextList (@PartitionId, @OrganizationFilter, @MachineGroupFilter, @scopeID)";

        await _vsaContext.Database.ExecuteSqlRawAsync(sql, parameters);
    }
}
