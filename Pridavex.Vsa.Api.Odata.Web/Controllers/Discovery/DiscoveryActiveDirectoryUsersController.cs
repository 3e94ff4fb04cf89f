/*
 * Returns Active Directory user rows from discovery as a deferred query over the context's view;
 * Get has no session check and no agent filtering step.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery
{
    [ODataRoutingAuthorize]
    public class DiscoveryActiveDirectoryUsersController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// Parameters come context first, the reverse of the agent and audit controllers; injection
        /// resolves them by type, so their order is free.
        /// </summary>
        public DiscoveryActiveDirectoryUsersController(
            VsaContextApplication vsaContext,
            IFilteredByAgentIdListProvider filteredAgentListProvider)
        {
            AgentIdFilterProvider = filteredAgentListProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryUser>), StatusCodes.Status200OK)]
        [HttpGet]
        public IQueryable<VDiscoveryActiveDirectoryUser> Get()
        {
            return VsaContext.VDiscoveryActiveDirectoryUsers.AsQueryable();
        }
    }
}
