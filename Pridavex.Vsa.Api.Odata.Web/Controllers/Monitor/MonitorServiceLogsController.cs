/*
 * Exposes the service-log view set of the context through an async GET action marked
 * VsaRequireReportSession. Get returns whatever query the inherited
 * GetSessionAndGetFilteredAgentData helper yields for that set.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

/// <summary>
/// Agent Logs - Monitor Service
/// </summary>
[ODataRoutingAuthorize]
public class MonitorServiceLogsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The provider comes first and the context second, unlike the Discovery controllers. Both are
    /// assigned without checks.
    /// </summary>
    public MonitorServiceLogsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext)
    {
        // This class does not use AgentIdFilterProvider directly.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IQueryable<VMonitorServiceLog>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VMonitorServiceLog>> Get()
    {
        // The set is taken from VsaContext before awaiting, so the context must be non-null at
        // this point.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorServiceLogs);
    }
}
