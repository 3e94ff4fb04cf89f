/*
 * Provides the agent log view as an OData endpoint that is authorized and needs a report session.
 * After the constructor fills the inherited AgentIdFilterProvider and VsaContext, Get sends
 * VAgentLogs through the inherited GetSessionAndGetFilteredAgentData and returns its awaited
 * result.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

/// <summary>
/// The Vsa.api_login_log_& related views.
/// </summary>
[ODataRoutingAuthorize]
public class AgentLogsController : VsaOdataControllerForAgentDataset
{
    public AgentLogsController(
        IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
        VsaContextApplication vsaContext )
    {
        // Both must be assigned here, because the base helper receives only the set and Get itself
        // dereferences VsaContext.
        AgentIdFilterProvider = filteredAgentIdFilterProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAgentLog>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VAgentLog>> Get()
    {
        return await GetSessionAndGetFilteredAgentData(VsaContext.VAgentLogs);
    }
}
