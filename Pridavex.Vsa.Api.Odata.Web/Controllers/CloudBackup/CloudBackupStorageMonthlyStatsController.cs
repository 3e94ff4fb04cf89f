/*
 * Returns monthly cloud backup storage statistics as a query over the context's view, with no
 * session check or agent filter.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.CloudBackup
{
    [ODataRoutingAuthorize]
    public class CloudBackupStorageMonthlyStatsController : BaseVsaOdataController
    {
        /// <summary>
        /// Unlike the agent-dataset controllers, this one passes its context to the base
        /// constructor.
        /// </summary>
        public CloudBackupStorageMonthlyStatsController(VsaContextApplication vsaContext) : base(vsaContext)
        {
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VCloudBackupStorageMonthlyStat>), StatusCodes.Status200OK)]
        [HttpGet]
        public IQueryable<VCloudBackupStorageMonthlyStat> Get()
        {
            // AsQueryable keeps the result deferred until something enumerates it.
            return VsaContext.VCloudBackupStorageMonthlyStats.AsQueryable();
        }
    }
}
