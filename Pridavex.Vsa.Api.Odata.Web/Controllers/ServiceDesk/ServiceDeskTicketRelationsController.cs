/*
 * Serves the service-desk ticket relation view through an asynchronous Get. The constructor sets
 * the inherited provider field and a private context. Get passes VServiceDeskTicketRelations to
 * FilterTicketsByContext, which returns null when no report session exists and otherwise returns
 * the provider's result.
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

[DbViewMustExist("VServiceDeskTicketRelations")]
public class ServiceDeskTicketRelationsController:ServiceDeskBaseController
{
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskTicketRelationsController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }
    
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskTicketRelation>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskTicketRelation>> Get()
    {
        // FilterTicketsByContext reads the VSA app session id before it checks for a report
        // session, so that lookup still runs on requests that end up returning null.
        return await FilterTicketsByContext(_vsaContext.VServiceDeskTicketRelations);
    }
}
