/*
 * Serves the services-details view set of the context through an async GET action marked
 * VsaRequireReportSession. The constructor sets the inherited context and provider. Get routes the
 * set through the inherited GetSessionAndGetFilteredAgentData helper and returns the query it
 * produces once awaited.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// Active Directory service details. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryServicesDetailsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Both dependencies are stored without validation, so a null one fails only when it is first
    /// used.
    /// </summary>
    public DiscoveryActiveDirectoryServicesDetailsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // The provider is assigned for inherited members to use; nothing in this class reads it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryServicesDetail>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VDiscoveryActiveDirectoryServicesDetail>> Get()
    {
        // Reading the set requires VsaContext to be set; the awaited result is a query executed
        // only when enumerated.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VDiscoveryActiveDirectoryServicesDetails);
    }
}
