/*
 * Returns patch policy rows through an OData GET that needs only the data context and a logger.
 * Once a report session is confirmed, the full VPatchPolicies view is returned as a query with no
 * agent filtering. A missing session is logged and answered with null.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Patch;

[ODataRoutingAuthorize]
public class PatchPoliciesController : BaseVsaOdataController
{
    private readonly VsaContextApplication _vsaContext;
    private readonly ILogger<PatchPoliciesController> _logger;

    public PatchPoliciesController(
        VsaContextApplication vsaContext,
        ILogger<PatchPoliciesController> logger
    )
    {
        _vsaContext = vsaContext;
        _logger = logger;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPatchPolicy>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public IQueryable<VPatchPolicy> Get()
    {
        // Read up front so the failure log can include it.
        var appSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
        {
            _logger.LogError("Report Session not setup for app session id: {AppSessionId}", appSessionId);
            return null;
        }
        
        return _vsaContext.VPatchPolicies.AsQueryable();
    }
}
