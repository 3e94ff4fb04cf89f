/*
 * Serves the software management patch status view from a synchronous Get that returns the
 * VSoftwareManagementPatchStatuses set as a queryable. Unlike the asynchronous actions in this
 * folder, it carries no VsaRequireReportSession attribute and calls no inherited helper.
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
[DbViewMustExist("VSoftwareManagementPatchStatuses")]
public class SoftwareManagementPatchStatusesController: VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Dependency injection resolves the two parameters by type, so placing the context first does
    /// not affect how the controller is built.
    /// </summary>
    public SoftwareManagementPatchStatusesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }


    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementPatchStatus>), StatusCodes.Status200OK)]
    public IQueryable<VSoftwareManagementPatchStatus> Get()
    {
        return VsaContext.VSoftwareManagementPatchStatuses.AsQueryable();
    }
}
