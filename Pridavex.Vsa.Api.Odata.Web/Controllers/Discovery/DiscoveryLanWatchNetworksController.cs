/*
 * Serves LAN watch network rows; Get carries the VsaRequireReportSession attribute and sends the
 * network view through the inherited GetSessionAndGetFilteredAgentData helper, returning the query
 * it yields.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery
{
    [ODataRoutingAuthorize]
    public class DiscoveryLanWatchNetworksController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// The injected context and filter provider are placed on the properties inherited from
        /// VsaOdataControllerForAgentDataset.
        /// </summary>
        public DiscoveryLanWatchNetworksController(
            VsaContextApplication vsaContext,
            IFilteredByAgentIdListProvider filteredAgentListProvider)
        {
            AgentIdFilterProvider = filteredAgentListProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IEnumerable<VDiscoveryLanWatchNetwork>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VDiscoveryLanWatchNetwork>> Get()
        {
            // The helper is awaited, which makes the action asynchronous, yet the result remains a
            // query that nothing here enumerates.
            return await GetSessionAndGetFilteredAgentData(VsaContext.VDiscoveryLanWatchNetworks);
        }
    }
}
