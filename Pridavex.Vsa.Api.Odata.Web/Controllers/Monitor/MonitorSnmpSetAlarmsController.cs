/*
 * Returns the SNMP-set alarms view set through an async GET action marked VsaRequireReportSession.
 * Get passes the set to the inherited GetSessionAndGetFilteredAgentData helper and returns the
 * awaited query.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

/// <summary>
/// Agent Logs - Monitor Snmp Set Alarms
/// </summary>
[ODataRoutingAuthorize]
public class MonitorSnmpSetAlarmsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The provider comes before the context, the reverse of the Discovery controllers. Direct
    /// callers must keep this order.
    /// </summary>
    public MonitorSnmpSetAlarmsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext)
    {
        // This class does not read AgentIdFilterProvider; it is kept for inherited members.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IQueryable<VMonitorSnmpSetAlarm>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VMonitorSnmpSetAlarm>> Get()
    {
        // The set is read from VsaContext before the helper is awaited, and the query runs only
        // when enumerated.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorSnmpSetAlarms);
    }
}
