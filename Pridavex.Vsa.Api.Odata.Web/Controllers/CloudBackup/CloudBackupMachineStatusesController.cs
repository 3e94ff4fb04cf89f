/*
 * Serves the cloud backup machine status view through one JSON GET action, which passes
 * VsaContext.VCloudBackupMachineStatuses to the inherited agent-filtering helper and returns the
 * query that the helper produces once awaited.
 */
using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.CloudBackup;

/// <summary>
/// Unlike the log controller, this class carries ODataRoutingAuthorize at class level, in addition
/// to the report-session attribute on Get.
/// </summary>
[ODataRoutingAuthorize]
public class CloudBackupMachineStatusesController(
    IFilteredByAgentIdListProvider agentIdFilterProvider,
    VsaContextApplication vsaContextApplication) : VsaOdataControllerForAgentDataset(agentIdFilterProvider, vsaContextApplication)
{
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VCloudBackupMachineStatus>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VCloudBackupMachineStatus>> Get()
    {
        // Returning the query unexecuted lets the request's standard query options narrow the
        // agent-filtered rows further before anything runs.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VCloudBackupMachineStatuses);
    }
}
