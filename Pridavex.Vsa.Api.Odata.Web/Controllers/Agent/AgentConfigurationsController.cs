/*
 * Exposes agent configuration rows; Get hands the configuration view from the injected context to
 * the inherited GetSessionAndGetFilteredAgentData helper and returns the query that helper yields.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent
{
    [ODataRoutingAuthorize]
    public class AgentConfigurationsController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// The provider and context are set on inherited properties rather than passed to a base
        /// constructor.
        /// </summary>
        public AgentConfigurationsController(IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
            VsaContextApplication vsaContext)
        {
            AgentIdFilterProvider = filteredAgentIdFilterProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VAgentConfiguration>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        public async Task<IQueryable<VAgentConfiguration>> Get()
        {
            // The view goes to the helper unevaluated, and this method enumerates nothing itself.
            return await GetSessionAndGetFilteredAgentData(VsaContext.
                VAgentConfigurations);
        }
    }
}
