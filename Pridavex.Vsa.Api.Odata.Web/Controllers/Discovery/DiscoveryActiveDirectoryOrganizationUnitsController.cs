/*
 * Exposes the context's organization-units view set through a single synchronous GET action.
 * Construction assigns the context and agent-list provider to inherited members. Get returns the
 * whole set as a deferred query, without the report-session attribute or the inherited filtering
 * helper used by the async controllers.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// These are organizational units within the detected Active Directory instance. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryOrganizationUnitsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The body performs only two assignments, so construction cannot fail here for any argument
    /// value.
    /// </summary>
    public DiscoveryActiveDirectoryOrganizationUnitsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // AgentIdFilterProvider is set for inherited code; this class does not read it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryOrganizationUnit>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public IQueryable<VDiscoveryActiveDirectoryOrganizationUnit> Get()
    {
        // No database round trip happens in this call; the query runs when the result is
        // enumerated, and no filter is added here.
        return VsaContext.VDiscoveryActiveDirectoryOrganizationUnits.AsQueryable();
    }
}
