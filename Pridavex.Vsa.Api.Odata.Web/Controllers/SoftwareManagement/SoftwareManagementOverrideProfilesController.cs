/*
 * Returns the software management override profile view from a synchronous Get. The constructor
 * sets the inherited members in the same way as the other agent-dataset controllers. Get does not
 * go through GetSessionAndGetFilteredAgentData; it reads VsaContext and returns the view's DbSet
 * as a queryable.
 */
using System.Linq;
using System.Net.Http;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareManagement;

[ODataRoutingAuthorize(SuperAdministrationRequired = true, VsaSessionRequired = false, ReportSessionRequired = false)]
[DbViewMustExist("VSoftwareManagementOverrideProfiles")]
public class SoftwareManagementOverrideProfilesController: VsaOdataControllerForAgentDataset
{
    public SoftwareManagementOverrideProfilesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }


    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementOverrideProfile>), StatusCodes.Status200OK)]
    public IQueryable<VSoftwareManagementOverrideProfile> Get()
    {
        // The query is deferred: AsQueryable returns the set unexecuted, so the database is read
        // only when the result is enumerated.
        return VsaContext.VSoftwareManagementOverrideProfiles.AsQueryable();
    }
}
