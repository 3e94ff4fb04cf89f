/*
 * Serves the agent procedure status view to authorized callers with a report session, and marks it
 * explicitly for GET. Its constructor fills the inherited filter-provider and context properties,
 * and Get hands VAgentProcedureStatuses to the inherited GetSessionAndGetFilteredAgentData,
 * returning the awaited queryable.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class AgentProcedureStatusesController : VsaOdataControllerForAgentDataset
{
    public AgentProcedureStatusesController(
        IFilteredByAgentIdListProvider agentIdFilterProvider,
        VsaContextApplication vsaContext
    )
    {
        // VsaContext must be non-null before Get runs, since Get reads VAgentProcedureStatuses
        // from it.
        AgentIdFilterProvider = agentIdFilterProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAgentProcedureStatus>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VAgentProcedureStatus>> Get()
    {
        return await GetSessionAndGetFilteredAgentData(VsaContext.VAgentProcedureStatuses);
    }
}
