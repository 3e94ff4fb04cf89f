/*
 * Serves the machine groups view to authorized callers holding a report session, and filters it
 * through an organization-ID list provider instead of an agent-ID one. Get reads the user's app
 * session ID and returns null if no report session is found. Otherwise it awaits the provider's
 * GetFilteredList over VMachineGroups with both IDs.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class MachineGroupsController : BaseVsaOdataController
{
    private readonly VsaContextApplication _vsaContext;
    /// <summary>
    /// Its GetFilteredList receives the machine groups set plus both session IDs.
    /// </summary>
    private readonly IFilteredByOrganizationIdListProvider _filteredByOrganizationIdListProvider;

    public MachineGroupsController(
        IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider,
        VsaContextApplication vsaContext
    )
    {
        _filteredByOrganizationIdListProvider = filteredByOrganizationIdListProvider;
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VMachineGroup>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VMachineGroup>?> Get()
    {
        // This is read before the report-session check but used only once that check passes.
        var userVsaAppSessionId = GetUserVsaAppSessionId();

        if (IsReportSessionMissing(out var reportSessionId))
        {
            // Since ReportSessionFilter will return a 401 Unauthorized
            return null;
        }

        return await _filteredByOrganizationIdListProvider.GetFilteredList(_vsaContext.VMachineGroups, userVsaAppSessionId, reportSessionId);
    }
}
