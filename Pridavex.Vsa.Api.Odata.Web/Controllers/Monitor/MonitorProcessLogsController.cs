/*
 * Returns the process-log view set of the context through an async GET action marked
 * VsaRequireReportSession. The set passes through the inherited GetSessionAndGetFilteredAgentData
 * helper before it is returned.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

/// <summary>
/// Agent Logs - Monitor Process
/// </summary>
[ODataRoutingAuthorize]
public class MonitorProcessLogsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Takes the provider before the context, the reverse of the Discovery controllers. Callers
    /// that build it directly must follow this order.
    /// </summary>
    public MonitorProcessLogsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext)
    {
        // The provider is stored only on the inherited member; this class does not read it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IQueryable<VMonitorProcessLog>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VMonitorProcessLog>> Get()
    {
        // VsaContext must already be assigned, and the awaited query is executed only when
        // enumerated.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorProcessLogs);
    }
}
