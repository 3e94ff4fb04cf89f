/*
 * Serves monitor action log rows to OData callers that hold a report session. It passes the
 * VMonitorActionLogs view to the inherited GetSessionAndGetFilteredAgentData helper and returns
 * the query that helper produces.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

[ODataRoutingAuthorize]
public class MonitorActionLogsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The dependencies go into base-class properties rather than private fields, because the
    /// inherited helper reads them. Get also uses VsaContext directly, so it must be set here.
    /// </summary>
    public MonitorActionLogsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext
    )
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VMonitorActionLog>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VMonitorActionLog>> Get()
    {
        // Rows come back narrowed to permitted agents.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorActionLogs);
    }
}
