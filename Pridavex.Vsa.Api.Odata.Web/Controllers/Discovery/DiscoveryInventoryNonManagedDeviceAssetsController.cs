/*
 * Serves non-managed device asset rows from the discovery inventory by returning the context's
 * view as an IQueryable, with no session check or agent filtering in the action.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery
{
    [ODataRoutingAuthorize]
    public class DiscoveryInventoryNonManagedDeviceAssetsController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// The context and the filter provider are assigned to inherited properties, as in the
        /// other discovery controllers.
        /// </summary>
        public DiscoveryInventoryNonManagedDeviceAssetsController(
            VsaContextApplication vsaContext,
            IFilteredByAgentIdListProvider filteredAgentListProvider)
        {
            AgentIdFilterProvider = filteredAgentListProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IEnumerable<VDiscoveryInventoryNonManagedDevicesAsset>), StatusCodes.Status200OK)]
        [HttpGet]
        public IQueryable<VDiscoveryInventoryNonManagedDevicesAsset> Get()
        {
            // AsQueryable defers execution until the query is enumerated.
            return VsaContext.VDiscoveryInventoryNonManagedDevicesAssets.AsQueryable();
        }
    }
}
