/*
 * Returns the service-desk ticket task view from an asynchronous Get. The constructor stores the
 * incident filter provider in ServiceDeskBaseController's protected field and keeps the context
 * privately. Get passes VServiceDeskTicketTasks to FilterTicketsByContext and awaits what it
 * returns.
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

[DbViewMustExist("VServiceDeskTicketTasks")]
public class ServiceDeskTicketTasksController: ServiceDeskBaseController
{
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskTicketTasksController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }
    
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskTicketTask>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskTicketTask>> Get()
    {
        // Type inference takes VServiceDeskTicketTask from the DbSet, and the
        // FilterTicketsByContext constraint requires that type to be a class implementing
        // IIncidentIdContext.
        return await FilterTicketsByContext(_vsaContext.VServiceDeskTicketTasks);
    }
}
