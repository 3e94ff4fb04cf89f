/*
 * Exposes the service-desk ticket summary view through an asynchronous Get. The constructor fills
 * the base class's incident filter provider field and this class's private _vsaContext. Get passes
 * VServiceDeskTicketSummaries to the inherited FilterTicketsByContext, which supplies both session
 * ids to the provider.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.ServiceDesk;

[DbViewMustExist("VServiceDeskTicketSummaries")]
public class ServiceDeskTicketSummaryController : ServiceDeskBaseController
{
    /// <summary>
    /// The context is held in this private field, not in the inherited VsaContext property that the
    /// agent-dataset controllers in this document set, and Get reads it from here.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskTicketSummaryController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }

    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskTicketSummary>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskTicketSummary>> Get()
    {
        return await FilterTicketsByContext(_vsaContext.VServiceDeskTicketSummaries);
    }
}
