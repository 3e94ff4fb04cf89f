/*
 * Serves local member audit rows under a file-scoped namespace; Get sends the local member view
 * through the inherited GetSessionAndGetFilteredAgentData helper.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Audit;

[ODataRoutingAuthorize]
public class AuditLocalMembersController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Sets the inherited AgentIdFilterProvider and VsaContext properties from the injected
    /// services.
    /// </summary>
    public AuditLocalMembersController(IFilteredByAgentIdListProvider agentIdFilterProvider,
                                       VsaContextApplication vsaContext)
    {
        AgentIdFilterProvider = agentIdFilterProvider;
        VsaContext = vsaContext;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAuditLocalMember>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VAuditLocalMember>> Get()
    {
        // The awaited helper's result is returned as is, with no further filtering here.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VAuditLocalMembers);
    }
}
