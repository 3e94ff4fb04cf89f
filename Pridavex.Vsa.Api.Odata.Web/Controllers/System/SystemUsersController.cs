using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// ^[C] OData V4 API (SOAP-optimized). Returns data on users and machine users.
    /// </summary>
    [ODataRoutingAuthorize]
    public class SystemUsersController : VsaOdataControllerForOrgDataset
    {
        /// <summary>
        /// An OData API controller that uses default dependency injection to resolve its dependencies.
        /// </summary>
        public SystemUsersController(VsaContextApplication vsaContext, IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider)
            : base(vsaContext, filteredByOrganizationIdListProvider)
        {
        }

        /// <summary>
        /// Returns data on users and machine users. ^[C]
        /// </summary>
        /// <remarks>
        /// <p>This API optimized for use in SOAP-based integrations, such as Crystal Reports and Power BI.</p>
        /// </remarks>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VSystemUser>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VSystemUser>> Get()
        {
            // Both users and machine users come back, because no user-type condition is added
            // here. Only the organization scope from the base call narrows the rows.
            // Still an unexecuted query. It runs against the context when the response is
            // serialized, so the context must stay alive until then.
            return await GetSessionAndGetFilteredOrgData(VsaContext.VSystemUsers);
        }
    }
}
