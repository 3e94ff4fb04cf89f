/*
 * Supplies patch policy membership rows to OData callers, narrowed through the injected provider.
 * Get takes the app session id, confirms a report session through IsReportSessionMissing, and
 * awaits GetFilteredList over VPatchPolicyMembers with both ids. When no report session exists, it
 * logs the app session id at error level and returns null.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchPolicyMembersController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchPolicyMembersController> _logger;

    public PatchPolicyMembersController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchPolicyMembersController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchPolicyMember>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPatchPolicyMember>> Get()
    {
        // Obtained before the session check so it is available to both the log and the provider
        // call.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            // Returning null skips the provider call, so no query is built on this path.
            return null;
        }

        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VPatchPolicyMembers, appSessionId, reportSessionId);
    }
}
