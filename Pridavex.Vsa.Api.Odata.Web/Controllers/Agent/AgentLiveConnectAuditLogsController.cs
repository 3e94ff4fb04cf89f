/*
 * Exposes the LiveConnect audit log view through an authorized GET that requires a report session.
 * Its dependencies go into base-class properties, and Get hands the VLiveConnectAuditLogs set to
 * the inherited GetSessionAndGetFilteredAgentData, awaits it and returns the resulting queryable.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class AgentLiveConnectAuditLogsController : VsaOdataControllerForAgentDataset
{
    public AgentLiveConnectAuditLogsController(
        IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
        VsaContextApplication vsaContext
    )
    {
        AgentIdFilterProvider = filteredAgentIdFilterProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VLiveConnectAuditLog>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VLiveConnectAuditLog>> Get()
    {
        // The DbSet is handed over as a query, not as loaded rows, so nothing is read from the
        // database here.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VLiveConnectAuditLogs);
    }
}
