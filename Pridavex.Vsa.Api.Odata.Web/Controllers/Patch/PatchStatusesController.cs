/*
 * Provides patch status rows over OData, narrowed per caller by the injected
 * IFilteredByAgentIdListProvider. Get reads the app session id and checks for a report session. On
 * success it awaits GetFilteredList on VPatchStatuses with both ids. Without a report session it
 * writes an error log naming the app session and returns null.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchStatusesController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchStatusesController> _logger;

    public PatchStatusesController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchStatusesController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchStatus>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPatchStatus>> Get()
    {
        // Read first because the error branch logs it and the success branch passes it on to the
        // provider.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            // No provider call happens on this path.
            return null;
        }

        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VPatchStatuses, appSessionId, reportSessionId);
    }
}
