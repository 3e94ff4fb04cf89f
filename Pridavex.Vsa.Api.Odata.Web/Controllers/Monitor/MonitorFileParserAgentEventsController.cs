/*
 * Serves file parser events recorded per agent through an OData GET. It sends the
 * VMonitorFileParserAgentEvents view through the base-class GetSessionAndGetFilteredAgentData
 * helper and returns the query that helper produces.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Monitor;

[ODataRoutingAuthorize]
public class MonitorFileParserAgentEventsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Fills the inherited AgentIdFilterProvider and VsaContext properties that the helper uses.
    /// </summary>
    public MonitorFileParserAgentEventsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext
    )
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// The declared 200 response type documents the entity shape for API descriptions. It does not
    /// change what the method returns.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VMonitorFileParserAgentEvent>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VMonitorFileParserAgentEvent>> Get()
    {
        // Events come back limited to permitted agents.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VMonitorFileParserAgentEvents);
    }
}
