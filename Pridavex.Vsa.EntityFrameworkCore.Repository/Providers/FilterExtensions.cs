using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
///     Provides a set of static methods for querying data that implements a filter context
/// </summary>
public static class FilterExtensions
{
    /// <summary>
    ///     Filters the query to the provided set of filtered data
    /// </summary>
    /// <param name="dbSetToFilter">The already built query that needs to be filtered</param>
    /// <param name="reportSessionId">The filter key to be used in filtering the dataset</param>
    /// <param name="vsaContext">The EntityFramework data context</param>
    /// <returns>A filtered set of the provided T coming from the provided database context value</returns>
    public static IQueryable<T> FilterByAgentIdContext<T>(
        this DbSet<T> dbSetToFilter,
        decimal reportSessionId,
        VsaContextApplication vsaContext
    )
        where T : class, IAgentIdContext =>
        from itemWithAgentId in dbSetToFilter
        join machineFilter in vsaContext.MachineFilterLists on itemWithAgentId.AgentId equals machineFilter.AgentGuid
        where machineFilter.ReportSessionId == reportSessionId
        select itemWithAgentId;

    /// <summary>
    ///     Filters the query to the provided incident id db values
    /// </summary>
    /// <param name="dbSetToFilter">The dbset of data that needs to be filtered</param>
    /// <param name="reportSessionId">The report session id to filter out</param>
    /// <param name="vsaContext">The database context to filter out</param>
    /// <returns>A filtered query of the provided type</returns>
    public static IQueryable<T> FilterByIncidentIdContext<T>(
        this DbSet<T> dbSetToFilter,
        decimal reportSessionId,
        VsaContextApplication vsaContext
    )
        where T : class, IIncidentIdContext =>
        from itemWithTicketId in dbSetToFilter
        join filter in vsaContext.IncidentsFilterLists on itemWithTicketId.TicketId equals filter.IncidentId
        where filter.ReportSessionId == reportSessionId
        select itemWithTicketId;

    /// <summary>
    ///     Filters the query to the provided org id filtering context
    /// </summary>
    /// <param name="dbSetToFilter">The dbset to filter out</param>
    /// <param name="reportSessionId">The report session id that needs to be used in filtering</param>
    /// <param name="vsaContext">The database context that needs to be used to filter</param>
    /// <returns>A set of filtered data</returns>
    public static IQueryable<T> FilterByOrgIdContext<T>(
        this DbSet<T> dbSetToFilter,
        decimal reportSessionId,
        VsaContextApplication vsaContext
    )
        where T : class, IOrgIdContext =>
        from itemWithOrgId in dbSetToFilter
        join orgIdFilter in vsaContext.OrganizationFilterLists on itemWithOrgId.OrgRecordId equals orgIdFilter.OrgId
        where orgIdFilter.ReportSessionId == reportSessionId
        select itemWithOrgId;

    /// <summary>
    ///     Filters the query to the provided legacy ticket id filter content
    /// </summary>
    /// <param name="dbSetToFilter">The <see cref="DbSet{TEntity}" /> to be filtered</param>
    /// <param name="reportSessionId">The report session id that needs to be used in filtering</param>
    /// <param name="vsaContext">The database context that needs to be used to filter</param>
    /// <returns>A filtered set of typed data</returns>
    public static IQueryable<T> FilterByLegacyTicketIdContext<T>(
        this DbSet<T> dbSetToFilter,
        decimal reportSessionId,
        VsaContextApplication vsaContext
    )
        where T : class, ILegacyTicketIdContext =>
        from itemWithTicketId in dbSetToFilter
        join filter in vsaContext.TicketingFilterLists on (decimal)itemWithTicketId.TicketId equals filter.TicketId
        where filter.ReportSessionId == reportSessionId
        select itemWithTicketId;
}
