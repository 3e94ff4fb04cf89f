/*
 * Exposes patch approval status rows through an OData GET. Once a report session is confirmed, it
 * returns the whole VPatchApprovalStatuses view as a query, without passing it through the agent
 * filtering provider as most patch controllers here do. When the session is missing, it logs an
 * error and returns null.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchApprovalStatusesController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchApprovalStatusesController> _logger;

    public PatchApprovalStatusesController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchApprovalStatusesController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchApprovalStatus>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public IQueryable<VPatchApprovalStatus> Get()
    {
        // Fetched first so the log message can carry it if the report session check fails.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            return null;
        }

        // AsQueryable keeps the set as a deferred query, so no rows are read until the result is
        // enumerated.
        return _vsaContext.VPatchApprovalStatuses.AsQueryable();
    }
}
