/*
 * Serves the context's service-contacts view set as a query from one synchronous GET action. Only
 * the two inherited members are assigned at construction. Get adds no session attribute, helper
 * call or filter.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// Provides access to Active Directory service contacts. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryServiceContactsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Arguments are copied as given; null is not rejected here.
    /// </summary>
    public DiscoveryActiveDirectoryServiceContactsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // Get does not touch AgentIdFilterProvider; the value is kept only on the inherited
        // member.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryServiceContact>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public IQueryable<VDiscoveryActiveDirectoryServiceContact> Get()
    {
        // AsQueryable returns the set typed as IQueryable without executing it, so the rows are
        // read when the caller enumerates the result.
        return VsaContext.VDiscoveryActiveDirectoryServiceContacts.AsQueryable();
    }
}
