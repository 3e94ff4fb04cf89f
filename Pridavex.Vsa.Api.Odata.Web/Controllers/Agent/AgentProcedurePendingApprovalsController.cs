/*
 * Publishes the pending procedure approvals view through an authorized OData GET, relying only on
 * the injected context. Get returns the VAgentProcedurePendingApprovals set synchronously as a
 * queryable, with no session or filter step in this class.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class AgentProcedurePendingApprovalsController : BaseVsaOdataController
{
    /// <summary>
    /// This is kept for the controller's lifetime, and Get reads the pending-approvals set from it.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;

    public AgentProcedurePendingApprovalsController(
        VsaContextApplication vsaContext
    )
    {
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAgentProcedurePendingApproval>), StatusCodes.Status200OK)]
    [HttpGet]
    public IQueryable<VAgentProcedurePendingApproval> Get()
    {
        return _vsaContext.VAgentProcedurePendingApprovals.AsQueryable();
    }
}
