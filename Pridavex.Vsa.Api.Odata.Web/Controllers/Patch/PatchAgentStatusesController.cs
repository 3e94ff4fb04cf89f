/*
 * Returns per-agent patch status rows to OData callers. Get reads the caller's app session id and
 * checks for a report session. If one exists, it passes the VPatchAgentStatuses view and both ids
 * to the injected provider and returns the filtered query. Otherwise it logs an error and returns
 * null.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchAgentStatusesController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchAgentStatusesController> _logger;

    public PatchAgentStatusesController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchAgentStatusesController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchAgentStatus>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPatchAgentStatus>> Get()
    {
        // Read before the check so the error log can name the app session even when no report
        // session is found.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            // Returning null skips the provider call entirely, so no query is built for this
            // request.
            return null;
        }

        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VPatchAgentStatuses, appSessionId, reportSessionId);
    }
}
