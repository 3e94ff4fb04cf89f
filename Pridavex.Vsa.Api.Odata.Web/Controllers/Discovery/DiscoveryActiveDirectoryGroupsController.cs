/*
 * Returns the groups view set of the context from a synchronous GET action without the inherited
 * helper or the report-session attribute. The constructor only assigns the two inherited members,
 * and Get reads VsaContext.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// These are the individual groups within Active Directory. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryGroupsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Neither argument is null-checked, so a null context would fail only once Get dereferences
    /// it.
    /// </summary>
    public DiscoveryActiveDirectoryGroupsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // The provider is stored on the inherited member even though Get here never consults it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryGroup>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public IQueryable<VDiscoveryActiveDirectoryGroup> Get()
    {
        // AsQueryable wraps the set without running a query; Get applies no filter to the rows it
        // returns.
        return VsaContext.VDiscoveryActiveDirectoryGroups.AsQueryable();
    }
}
