/*
 * Exposes the LiveConnect on-demand audit view as an authorized GET that carries the
 * report-session attribute. The context is its only dependency, and Get returns the
 * VLiveConnectOnDemandAuditEntries set as a queryable without reading a session ID itself.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class LiveConnectOnDemandAuditController : BaseVsaOdataController
{
    private readonly VsaContextApplication _vsaContext;

    public LiveConnectOnDemandAuditController(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VLiveConnectOnDemandAuditEntry>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public IQueryable<VLiveConnectOnDemandAuditEntry> Get()
    {
        // This is returned synchronously, and the database is queried only when the result is
        // enumerated.
        return _vsaContext.VLiveConnectOnDemandAuditEntries.AsQueryable();
    }
}
