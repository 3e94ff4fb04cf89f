/*
 * Provides software management override profile agent assignments through an asynchronous Get on
 * the agent-dataset base class. The constructor sets the inherited AgentIdFilterProvider and
 * VsaContext. Get passes the VSoftwareManagementOverrideProfileAgentAssignments set to
 * GetSessionAndGetFilteredAgentData and awaits the queryable it yields.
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
[DbViewMustExist("VSoftwareManagementOverrideProfileAgentAssignments")]
public class SoftwareManagementOverrideProfileAgentsController: VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The context comes first here but second in the remote-control controllers. Dependency
    /// injection matches constructor parameters by type, so the order does not change what is
    /// injected.
    /// </summary>
    public SoftwareManagementOverrideProfileAgentsController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }


    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementOverrideProfileAgentAssignment>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VSoftwareManagementOverrideProfileAgentAssignment>> Get()
    {
        return await GetSessionAndGetFilteredAgentData(VsaContext.VSoftwareManagementOverrideProfileAgentAssignments);
    }
}
