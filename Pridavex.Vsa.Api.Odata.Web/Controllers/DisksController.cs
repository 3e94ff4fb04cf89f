/*
 * Serves disk rows over OData, restricted by the agent-id list provider for the caller's VSA
 * session and the current report session. Unlike the agent dataset controllers, it keeps its own
 * injected services and calls the provider directly; a missing report session yields null.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.OData.Edm;
using Microsoft.OData.ModelBuilder;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

[ODataRoutingAuthorize]
public class DisksController : BaseVsaOdataController
{
    private readonly VsaContextApplication _vsaContext;
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;

    public DisksController(VsaContextApplication vsaContext, IFilteredByAgentIdListProvider filteredByAgentIdListProvider)
    {
        _vsaContext = vsaContext;
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
    }
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VDisk>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VDisk>> Get()
    {
        // current api consumer authorized api users id
        int vsaUserSessionId = GetUserVsaAppSessionId();

        // agent id list filter is saved per report session
        if (IsReportSessionMissing(out string reportSessionId))
        {
            // early return if the report session is not found or already deleted
            return null;
        }

        // The provider gets the disk set with both ids, and its query is returned as is. It is
        // enumerated while the response is written, before the report session attribute deletes
        // the session's filters.
        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VDisks, vsaUserSessionId, reportSessionId);
    }
}
