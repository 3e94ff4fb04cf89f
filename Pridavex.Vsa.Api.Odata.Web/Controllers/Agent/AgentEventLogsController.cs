/*
 * Serves agent event log rows; Get passes the event log view to the inherited
 * GetSessionAndGetFilteredAgentData helper and returns the query it yields.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent
{
    [ODataRoutingAuthorize]
    public class AgentEventLogsController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// Dependencies are written to inherited properties, not to fields of this class.
        /// </summary>
        public AgentEventLogsController(IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
            VsaContextApplication vsaContext)
        {
            AgentIdFilterProvider = filteredAgentIdFilterProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VAgentEventLog>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        public async Task<IQueryable<VAgentEventLog>> Get()
        {
            // The view itself is handed over unevaluated, and this method does no enumeration.
            return await GetSessionAndGetFilteredAgentData(VsaContext.VAgentEventLogs);
        }
    }
}
