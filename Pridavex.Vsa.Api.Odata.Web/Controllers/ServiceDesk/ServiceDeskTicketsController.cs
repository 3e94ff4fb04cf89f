/*
 * Serves the service-desk ticket view through an asynchronous Get built on
 * ServiceDeskBaseController. The constructor fills the inherited provider field and a private
 * context. Get passes VServiceDeskTickets to FilterTicketsByContext, which returns null if no
 * report session is found and otherwise awaits GetFilteredList with the VSA app session id and the
 * report session id.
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

[DbViewMustExist("VServiceDeskTickets")]
public class ServiceDeskTicketsController:ServiceDeskBaseController
{
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskTicketsController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        // This field must be set before any Get call, and the base helper reads it only after the
        // report-session check passes.
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }
    
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskTicket>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskTicket>> Get()
    {
        return await FilterTicketsByContext(_vsaContext.VServiceDeskTickets);
    }
}
