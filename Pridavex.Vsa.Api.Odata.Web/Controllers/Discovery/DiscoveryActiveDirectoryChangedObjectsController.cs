/*
 * Serves one GET endpoint over the context's changed-objects view set. The constructor copies the
 * injected context and provider onto inherited members. Get passes the view set to the inherited
 * GetSessionAndGetFilteredAgentData helper, awaits it and returns the query it yields.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// Provides access to changed Active Directory objects. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryChangedObjectsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Both dependencies are only copied onto inherited members and are not checked for null here.
    /// </summary>
    public DiscoveryActiveDirectoryChangedObjectsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // Nothing in this class reads AgentIdFilterProvider; because it lives on the inherited
        // member, only inherited code can use it.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [VsaRequireReportSession]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryChangedObject>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public async Task<IQueryable<VDiscoveryActiveDirectoryChangedObject>> Get()
    {
        // The view set is read from VsaContext before the helper is awaited, so the constructor
        // must have assigned VsaContext first.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VDiscoveryActiveDirectoryChangedObjects);
    }
}
