/*
 * Exposes the services view set of the context through an async GET action. The constructor
 * assigns the context and provider to inherited members. Get hands the set to the inherited
 * GetSessionAndGetFilteredAgentData helper and returns the awaited query, and the action is marked
 * with VsaRequireReportSession.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// View Active Directory services Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryServicesController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The body only assigns the two inherited members, with no null checks.
    /// </summary>
    public DiscoveryActiveDirectoryServicesController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // This class never reads AgentIdFilterProvider; only inherited code can.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryService>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VDiscoveryActiveDirectoryService>> Get()
    {
        // The set must come from an assigned VsaContext, and the awaited helper result is still a
        // deferred IQueryable.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VDiscoveryActiveDirectoryServices);
    }
}
