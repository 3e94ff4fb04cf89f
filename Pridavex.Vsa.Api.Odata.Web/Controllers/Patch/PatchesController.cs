/*
 * Returns patch rows to OData callers through the injected agent filtering provider. After reading
 * the app session id, Get uses IsReportSessionMissing to obtain the report session id. With it,
 * the VPatches view and both ids go to GetFilteredList and the awaited query is returned; without
 * it, an error is logged and null comes back.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchesController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchesController> _logger;

    public PatchesController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchesController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatch>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPatch>> Get()
    {
        // Fetched before the check so the failure log can include it.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            return null;
        }

        // The raw VPatches set is never returned directly; only the provider's result reaches the
        // caller.
        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VPatches, appSessionId, reportSessionId);
    }
}
