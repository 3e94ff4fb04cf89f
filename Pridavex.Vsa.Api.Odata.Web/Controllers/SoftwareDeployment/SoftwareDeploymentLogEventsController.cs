/*
 * Returns the software deployment log event view from a synchronous Get. It uses the context
 * handed to the BaseVsaOdataController constructor and applies no filter in this class.
 */
using System.Linq;
using System.Net.Http;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareDeployment;

public class SoftwareDeploymentLogEventsController: BaseVsaOdataController
{
    public SoftwareDeploymentLogEventsController(VsaContextApplication vsaContext):
        base(vsaContext)
    {
    }


    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareDeploymentLogEvent>), StatusCodes.Status200OK)]
    public IQueryable<VSoftwareDeploymentLogEvent> Get()
    {
        // AsQueryable only changes the static type of the DbSet, and nothing is queried until the
        // result is enumerated.
        return VsaContext.VSoftwareDeploymentLogEvents.AsQueryable();
    }
}
