/*
 * Exposes the procedure approval history view as an authorized OData GET whose only dependency is
 * the context. Get returns that view's set as a queryable, with no session lookup in this class.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class AgentProcedureApprovalsHistoryController : BaseVsaOdataController
{
    private readonly VsaContextApplication _vsaContext;

    public AgentProcedureApprovalsHistoryController(
        VsaContextApplication vsaContext
    )
    {
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAgentProcedureApprovalHistory>), StatusCodes.Status200OK)]
    [HttpGet]
    public IQueryable<VAgentProcedureApprovalHistory> Get()
    {
        // No rows are loaded here, and the query runs only once the result is enumerated.
        return _vsaContext.VAgentProcedureApprovalHistories.AsQueryable();
    }
}
