/*
 * Returns the service-desk custom-field detail view through an asynchronous Get built on
 * ServiceDeskBaseController. The constructor fills the base class's provider field and a private
 * context field. Get passes the view's DbSet to FilterTicketsByContext, which calls the provider's
 * GetFilteredList with the VSA app session id and the report session id.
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

[DbViewMustExist("VServiceDeskCustomFieldsDetails")]
public class ServiceDeskCustomFieldDetailsController: ServiceDeskBaseController
{
    private readonly VsaContextApplication _vsaContext;

    public ServiceDeskCustomFieldDetailsController(
        IFilteredByIncidentIdListProvider filteredByIncidentIdListProvider,
        VsaContextApplication vsaContext)
    {
        FilteredByIncidentIdServiceDesk = filteredByIncidentIdListProvider;
        _vsaContext = vsaContext;
    }
    
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VServiceDeskCustomFieldsDetail>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VServiceDeskCustomFieldsDetail>> Get()
    {
        // The explicit type argument is the same one inference would take from the DbSet, and it
        // must be a class implementing IIncidentIdContext.
        return await FilterTicketsByContext<VServiceDeskCustomFieldsDetail>(_vsaContext.VServiceDeskCustomFieldsDetails);
    }
}
