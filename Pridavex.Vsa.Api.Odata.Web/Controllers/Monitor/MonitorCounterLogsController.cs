/*
 * Returns monitor counter log rows through an OData GET that requires a report session. All
 * session and agent handling is delegated to the base-class helper, with the VMonitorCounterLogs
 * view as its source.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

[ODataRoutingAuthorize]
public class MonitorCounterLogsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Sets the base-class properties that GetSessionAndGetFilteredAgentData depends on. Get
    /// dereferences VsaContext, so it must not be left null.
    /// </summary>
    public MonitorCounterLogsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext
    )
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VMonitorCounterLog>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VMonitorCounterLog>> Get()
    {
        // The helper applies session lookup and agent narrowing.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorCounterLogs);
    }
}
