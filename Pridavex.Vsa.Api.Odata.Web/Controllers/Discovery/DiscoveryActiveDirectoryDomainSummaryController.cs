/*
 * Offers one GET action that returns the domain-summary view set of the context as a query. The
 * action is synchronous and applies no filter or session attribute of its own. The constructor
 * only fills the inherited members.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// Active Directory summary information. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryDomainSummaryController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Arguments are assigned as given, with no validation in this body.
    /// </summary>
    public DiscoveryActiveDirectoryDomainSummaryController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // AgentIdFilterProvider goes unused by Get here; only inherited members could read it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryDomainSummary>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public IQueryable<VDiscoveryActiveDirectoryDomainSummary> Get()
    {
        // The returned query is deferred, so the database is queried only when the result is
        // enumerated, not when Get returns.
        return VsaContext.VDiscoveryActiveDirectoryDomainSummaries.AsQueryable();
    }
}
