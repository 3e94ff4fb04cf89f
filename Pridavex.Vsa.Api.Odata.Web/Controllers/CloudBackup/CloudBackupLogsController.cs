/*
 * Exposes the cloud backup log view as a JSON GET endpoint: its single action hands the context's
 * VCloudBackupLogs set to the inherited GetSessionAndGetFilteredAgentData helper and returns the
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
/// Neither constructor dependency is kept here; both go straight to the base class, which supplies
/// VsaContext and the agent-filtering helper that Get relies on.
/// </summary>
public class CloudBackupLogsController(
    IFilteredByAgentIdListProvider agentIdFilterProvider,
    VsaContextApplication vsaContextApplication) : VsaOdataControllerForAgentDataset(agentIdFilterProvider, vsaContextApplication)
{
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VCloudBackupLog>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VCloudBackupLog>> Get()
    {
        // Returned as an IQueryable so the request's query options can narrow it further before it
        // runs.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VCloudBackupLogs);
    }
}
