/*
 * Exposes the context's computers view set through a single GET action. The constructor stores the
 * context and agent-list provider on base members. Get sends the set through the inherited
 * GetSessionAndGetFilteredAgentData helper and returns the awaited query.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// View Active Directory list of computers and domain controllers. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryComputersController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The constructor does no work beyond the two assignments, so a null argument surfaces only
    /// when a member is later used.
    /// </summary>
    public DiscoveryActiveDirectoryComputersController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // This controller never reads AgentIdFilterProvider itself; it is set so that inherited
        // code can reach it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryComputer>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VDiscoveryActiveDirectoryComputer>> Get()
    {
        // The awaited result is an IQueryable, so rows are fetched only when the caller enumerates
        // it.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VDiscoveryActiveDirectoryComputers);
    }
}
