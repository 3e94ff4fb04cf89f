/*
 * Serves audited network share rows over OData through the inherited agent-filter helper. The
 * report session attribute opens a session before Get and clears it after the response.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

[ODataRoutingAuthorize]
public class AuditNetworkSharesController : VsaOdataControllerForAgentDataset
{

    public AuditNetworkSharesController(IFilteredByAgentIdListProvider agentIdFilterProvider, VsaContextApplication vsaContext)
    {
        AgentIdFilterProvider = agentIdFilterProvider;
        VsaContext = vsaContext;
    }
    
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAuditNetworkShare>), StatusCodes.Status200OK)] 
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VAuditNetworkShare>> Get()
    {
        // The query is enumerated while the response is written, before the session's filters are
        // deleted.
        return await GetSessionAndGetFilteredAgentData<VAuditNetworkShare>(VsaContext.VAuditNetworkShares);
    }
}
