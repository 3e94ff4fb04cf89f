/*
 * Lists patch scan rows through an OData GET that requires a report session. The app session id
 * and the report session id from IsReportSessionMissing feed the injected provider, which filters
 * VPatchScans. If the report session is missing, an error is logged and null is returned instead.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchScansController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchScansController> _logger;

    public PatchScansController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchScansController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchScan>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPatchScan>> Get()
    {
        // Taken before the check so the error message can identify the session.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            return null;
        }

        // The provider gets the raw view and both ids, and its narrowed query is awaited and
        // returned here.
        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VPatchScans, appSessionId, reportSessionId);
    }
}
