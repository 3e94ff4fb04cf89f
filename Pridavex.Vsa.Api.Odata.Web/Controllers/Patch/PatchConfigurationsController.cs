/*
 * Serves patch configuration rows per agent over OData. Get reads the app session id and needs a
 * report session id from IsReportSessionMissing. It then asks the injected provider to filter
 * VPatchConfigurations by those two ids and awaits the returned query. A missing report session
 * leads to a logged error and a null result.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchConfigurationsController : BaseVsaOdataController
{
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchConfigurationsController> _logger;

    public PatchConfigurationsController(
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider,
        VsaContextApplication vsaContext,
        ILogger<PatchConfigurationsController> logger
    )
    {
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchConfiguration>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPatchConfiguration>> Get()
    {
        // Captured ahead of the check because both the error log and the provider call need it.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            return null;
        }

        // The provider receives the raw view plus both ids and returns the query that Get hands
        // back.
        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VPatchConfigurations, appSessionId, reportSessionId);
    }
}
