/*
 * Serves LAN watch rows by probe; unlike most discovery controllers here, Get carries the
 * VsaRequireReportSession attribute and routes the view through the inherited
 * GetSessionAndGetFilteredAgentData helper.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery
{
    [ODataRoutingAuthorize]
    public class DiscoveryLanWatchByProbeController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// Both services are stored on inherited properties.
        /// </summary>
        public DiscoveryLanWatchByProbeController(
            VsaContextApplication vsaContext,
            IFilteredByAgentIdListProvider filteredAgentListProvider)
        {
            AgentIdFilterProvider = filteredAgentListProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IEnumerable<VDiscoveryLanWatchByProbe>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VDiscoveryLanWatchByProbe>> Get()
        {
            // The awaited helper receives the probe view unevaluated, and its query is returned as
            // is.
            return await GetSessionAndGetFilteredAgentData(VsaContext.VDiscoveryLanWatchByProbes);
        }
    }
}
