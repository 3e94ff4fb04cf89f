/*
 * Returns the service-desk ticket note view from an asynchronous Get built on
 * ServiceDeskBaseController. The context sits in a private field and the incident filter provider
 * sits in the base class's protected field. Get hands VServiceDeskTicketNotes to
 * FilterTicketsByContext and awaits the filtered queryable.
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

[DbViewMustExist("VServiceDeskTicketNotes")]
public class ServiceDeskTicketNotesController: ServiceDeskBaseController
{
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskTicketNotesController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        // FilterTicketsByContext calls GetFilteredList on this field once a report session is
        // found, so leaving the field unset would throw NullReferenceException only on that path.
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }
    
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskTicketNote>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskTicketNote>> Get()
    {
        return await FilterTicketsByContext(_vsaContext.VServiceDeskTicketNotes);
    }
}
