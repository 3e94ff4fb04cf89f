/*
 * Exposes monitor alarm rows as an OData GET endpoint. It hands the VMonitorAlarms view to the
 * inherited GetSessionAndGetFilteredAgentData helper and returns that helper's query result to the
 * caller.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

[ODataRoutingAuthorize]
public class MonitorAlarmsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The injected provider and context are stored in the base class's AgentIdFilterProvider and
    /// VsaContext properties, where the inherited helper can reach them.
    /// </summary>
    public MonitorAlarmsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext
    )
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VMonitorAlarm>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VMonitorAlarm>> Get()
    {
        // Alarms are narrowed to agents the caller may see.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorAlarms);
    }
}
