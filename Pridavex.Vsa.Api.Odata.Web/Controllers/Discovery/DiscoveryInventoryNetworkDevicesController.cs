/*
 * Returns discovered network devices as a deferred query over the context's network device view;
 * the action has no report session attribute and applies no agent filter.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery
{
    [ODataRoutingAuthorize]
    public class DiscoveryInventoryNetworkDevicesController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// Writes the context and the filter provider into inherited properties.
        /// </summary>
        public DiscoveryInventoryNetworkDevicesController(
            VsaContextApplication vsaContext,
            IFilteredByAgentIdListProvider filteredAgentListProvider)
        {
            AgentIdFilterProvider = filteredAgentListProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IEnumerable<VDiscoveryInventoryNetworkDevice>), StatusCodes.Status200OK)]
        [HttpGet]
        public IQueryable<VDiscoveryInventoryNetworkDevice> Get()
        {
            // Enumeration, and with it the database read, happens after this method returns.
            return VsaContext.VDiscoveryInventoryNetworkDevices.AsQueryable();
        }
    }
}
