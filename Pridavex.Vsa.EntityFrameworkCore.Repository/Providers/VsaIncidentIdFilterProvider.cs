/*
 * Fills and clears the list of incident IDs kept for each report session in
 * ReportCenter.IncidentsFilterList. Populating reads the application session row and turns its
 * admin, partition, group, machine and scope values into SQL parameters. It then inserts every ID
 * returned by the incident context function under the new report session ID, each row with a
 * freshly generated key. Deleting removes all rows stored for one report session.
 */
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.Extensions.Logging;
using System;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class VsaIncidentIdFilterProvider : IVsaIncidentIdFilterProvider
{
    readonly VsaContextApplication _vsaContext;

    public VsaIncidentIdFilterProvider(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }

    public async Task DeleteIncidentFiltersForReportSession(string reportSessionId)
    {
        // The interpolated string becomes a parameterized command, so reportSessionId is sent as a
        // parameter value rather than spliced into the SQL text.
        await _vsaContext.Database.ExecuteSqlInterpolatedAsync(
            $"DELETE FROM ReportCenter.IncidentsFilterList WHERE ReportSessionId = {reportSessionId};");
    }

    public async Task PopulateIncidentsFilterTable(int appSessionId, string newReportSessionId)
    {
        // FirstAsync throws when no session has this ID, so nothing is inserted for an unknown
        // session.
        AppSession session = await _vsaContext.AppSessions.FirstAsync(_ => _.AppSessionId == appSessionId);

        string scopeId = session?.AdminScopeFk?.ToString();

        // An empty group or machine filter, or the wildcard "*", is sent as SQL NULL, and a
        // session without a scope sends NULL for ScopeId; for example GroupIdFil "*" gives
        // MachineGroupFilter = NULL. The organization, department and service desk filters are
        // always NULL here.
        object[] parameters = {
            new SqlParameter("ReportSessionId", newReportSessionId),
            new SqlParameter("AdminID", session.AdminId),
            new SqlParameter("partitionID", session.PartitionId),
            new SqlParameter("OrganizationFilter", DBNull.Value),
            new SqlParameter("MachineGroupFilter", string.IsNullOrEmpty(session.GroupIdFil) || session.GroupIdFil == "*" ? DBNull.Value : session.GroupIdFil),
            new SqlParameter("MachineFilter", string.IsNullOrEmpty(session.MachineIdFil) || session.MachineIdFil == "*" ? DBNull.Value : session.MachineIdFil),
            new SqlParameter("DepartmentFilter", DBNull.Value),
            new SqlParameter("ServiceDeskFilter", DBNull.Value),
            new SqlParameter("ScopeId", scopeId ?? (object)DBNull.Value)
        };

        string sql = @"INSERT ReportCenter.IncidentsFilterList 
                                        SELECT dbo.fn_GenerateKid(), @ReportSessionId, ID 
                                        FROM kasadmin.fn_GetIncidentContextList (@AdminID, @partitionID, @OrganizationFilter, @MachineGroupFilter, @MachineFilter, 
    									                                             @DepartmentFilter, @ServiceDeskFilter, @ScopeId)";

        await _vsaContext.Database.ExecuteSqlRawAsync(sql, parameters);
    }
}
