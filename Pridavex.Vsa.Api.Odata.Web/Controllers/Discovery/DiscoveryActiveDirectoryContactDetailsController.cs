/*
 * Returns the context's contact-details view set as a query from one GET action. Unlike several
 * sibling controllers, this action carries no VsaRequireReportSession attribute and does not call
 * the inherited GetSessionAndGetFilteredAgentData helper.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// Access contact details of users or groups within Active Directory. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryContactDetailsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Both arguments are stored unchecked; VsaContext must be non-null before Get is called.
    /// </summary>
    public DiscoveryActiveDirectoryContactDetailsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // Get in this class does not use AgentIdFilterProvider, but the assignment keeps the
        // inherited member populated.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryContactDetail>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public IQueryable<VDiscoveryActiveDirectoryContactDetail> Get()
    {
        // AsQueryable only changes the static type of the set. No rows are read here, and Get adds
        // no filter of its own.
        return VsaContext.VDiscoveryActiveDirectoryContactDetails.AsQueryable();
    }
}
