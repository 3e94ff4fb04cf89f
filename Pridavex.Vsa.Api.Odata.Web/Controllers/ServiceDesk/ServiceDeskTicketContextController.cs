/*
 * Lists service-desk ticket context rows through an asynchronous Get. The constructor stores the
 * incident filter provider in the inherited FilteredByIncidentIdServiceDesk field that
 * FilterTicketsByContext calls. Get passes the VServiceDeskTicketContexts set to that helper.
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

[DbViewMustExist("VServiceDeskTicketContexts")]
public class ServiceDeskTicketContextController:ServiceDeskBaseController
{
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskTicketContextController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }
    
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskTicketContext>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskTicketContext>> Get()
    {
        // When IsReportSessionMissing reports no report session, FilterTicketsByContext returns
        // null without calling the provider, and this Get passes that null on unchanged as its own
        // result.
        return await FilterTicketsByContext(_vsaContext.VServiceDeskTicketContexts);
    }
}
