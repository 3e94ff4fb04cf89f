/*
 * Returns the software management scan and analysis profile view from a synchronous Get. The class
 * carries the same attributes and base class as the other software management controllers. Get,
 * however, does not call GetSessionAndGetFilteredAgentData or carry VsaRequireReportSession; it
 * returns the VSoftwareManagementScanAndAnalysisProfiles set directly as a queryable.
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
[DbViewMustExist("VSoftwareManagementScanAndAnalysisProfiles")]
public class SoftwareManagementScanAndAnalysisProfilesController: VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The context is stored on the base-class property that Get reads. The provider is set but
    /// not used by this controller.
    /// </summary>
    public SoftwareManagementScanAndAnalysisProfilesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }


    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementScanAndAnalysisProfile>), StatusCodes.Status200OK)]
    public IQueryable<VSoftwareManagementScanAndAnalysisProfile> Get()
    {
        // No query runs here: AsQueryable hands back the set unexecuted, and the database is read
        // only when the caller enumerates the result.
        return VsaContext.VSoftwareManagementScanAndAnalysisProfiles.AsQueryable();
    }
}
