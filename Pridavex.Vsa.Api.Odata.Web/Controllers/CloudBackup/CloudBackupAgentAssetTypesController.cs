/*
 * Serves cloud backup agent asset types as a JSON endpoint, handing the full set to the base
 * controller, which resolves the caller's session and filters the rows by agent before returning
 * them as a query.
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

public class CloudBackupAgentAssetTypesController(
    IFilteredByAgentIdListProvider agentIdFilterProvider,
    VsaContextApplication vsaContextApplication) : VsaOdataControllerForAgentDataset(agentIdFilterProvider, vsaContextApplication)
{
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VCloudBackupAgentAssetType>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VCloudBackupAgentAssetType>> Get()
    {
        // The unfiltered set goes in and the agent-filtered query comes back, so further query
        // options can still be composed onto it.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VCloudBackupAgentAssetTypes);
    }
}
