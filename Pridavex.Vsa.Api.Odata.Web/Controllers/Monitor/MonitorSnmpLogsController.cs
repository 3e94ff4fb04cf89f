/*
 * Exposes the SNMP log view set of the context through an async GET action marked
 * VsaRequireReportSession. Get routes the set through the inherited
 * GetSessionAndGetFilteredAgentData helper and returns the result.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

/// <summary>
/// Agent Logs - Monitor Snmp
/// </summary>
[ODataRoutingAuthorize]
public class MonitorSnmpLogsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The parameters come provider first, the reverse of the Discovery controllers. Neither is
    /// checked for null.
    /// </summary>
    public MonitorSnmpLogsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext)
    {
        // The provider is stored on the inherited member and goes unused in this class.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IQueryable<VMonitorSnmpLog>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VMonitorSnmpLog>> Get()
    {
        // The awaited helper result is a query, so database access happens when the result is
        // enumerated.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorSnmpLogs);
    }
}
