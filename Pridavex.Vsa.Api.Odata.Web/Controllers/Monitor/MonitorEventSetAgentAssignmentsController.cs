/*
 * Publishes the assignments of monitor event sets to agents as an OData GET endpoint. It follows
 * the same pattern as the other monitor controllers here: the view is passed to the inherited
 * filtering helper and the helper's query is returned.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

[ODataRoutingAuthorize]
public class MonitorEventSetAgentAssignmentsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Wires both dependencies into inherited properties instead of private fields. Get reads
    /// VsaContext directly and the helper relies on both values.
    /// </summary>
    public MonitorEventSetAgentAssignmentsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext
    )
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VMonitorEventSetAgentAssignment>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VMonitorEventSetAgentAssignment>> Get()
    {
        // The returned rows are already narrowed by agent id.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorEventSetAgentAssignments);
    }
}
