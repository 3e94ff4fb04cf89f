/*
 * Returns cloud backup profiles as a query over the context's profile view, with no session check
 * or agent filtering step.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.CloudBackup
{
    [ODataRoutingAuthorize]
    public class CloudBackupProfilesController : BaseVsaOdataController
    {
        /// <summary>
        /// The context is handed to the base constructor, and Get reads it through the inherited
        /// VsaContext property.
        /// </summary>
        public CloudBackupProfilesController(VsaContextApplication vsaContext) : base(vsaContext)
        {
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VCloudBackupProfile>), StatusCodes.Status200OK)]
        [HttpGet]
        public IQueryable<VCloudBackupProfile> Get()
        {
            return VsaContext.VCloudBackupProfiles.AsQueryable();
        }
    }
}
