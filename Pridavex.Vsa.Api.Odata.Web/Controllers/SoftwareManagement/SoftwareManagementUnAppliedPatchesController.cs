/*
 * Provides the software management unapplied patch view through an asynchronous Get. The
 * constructor stores the context and the agent filter provider on inherited members. Get passes
 * VSoftwareManagementUnAppliedPatches to GetSessionAndGetFilteredAgentData and awaits its result.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareManagement;

[ODataRoutingAuthorize(SuperAdministrationRequired = true, VsaSessionRequired = false, ReportSessionRequired = false)]
[DbViewMustExist("VSoftwareManagementUnAppliedPatches")]
public class SoftwareManagementUnAppliedPatchesController: VsaOdataControllerForAgentDataset
{
    public SoftwareManagementUnAppliedPatchesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }


    /// <summary>
    /// Unlike the profile and patch status controllers beside it, this action is asynchronous and
    /// marked VsaRequireReportSession. It goes through the inherited agent helper instead of
    /// returning the set directly.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementUnAppliedPatch>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VSoftwareManagementUnAppliedPatch>> Get()
    {
        return await GetSessionAndGetFilteredAgentData(VsaContext.VSoftwareManagementUnAppliedPatches);
    }
}
