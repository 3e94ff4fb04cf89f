/*
 * Exposes the LAN cache assignments view as an authorized GET that requires a report session. It
 * keeps its own agent-ID filter provider and context in fields. Get reads the caller's app session
 * ID, checks for a report session, then awaits the provider's GetFilteredList over
 * VLanCacheAssignments with both IDs.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class LanCacheAssignmentsController : BaseVsaOdataController
{
    private readonly VsaContextApplication _vsaContext;
    private readonly IFilteredByAgentIdListProvider _filteredAgentListProvider;

    public LanCacheAssignmentsController(
        IFilteredByAgentIdListProvider filteredAgentListProvider,
        VsaContextApplication vsaContext
    )
    {
        _filteredAgentListProvider = filteredAgentListProvider;
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VLanCacheAssignment>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VLanCacheAssignment>?> Get()
    {
        var userVsaAppSessionId = GetUserVsaAppSessionId();

        // When the report session is missing, Get returns null, which is why the return type is
        // nullable; reportSessionId is used only on the path past this check.
        if (IsReportSessionMissing(out var reportSessionId))
        {
            // Since ReportSessionFilter will return a 401 Unauthorized
            return null;
        }

        return await _filteredAgentListProvider
            .GetFilteredList(_vsaContext.VLanCacheAssignments, userVsaAppSessionId, reportSessionId);
    }
}
