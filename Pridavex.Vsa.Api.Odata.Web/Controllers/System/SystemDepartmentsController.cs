using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// ^[C] OData V4 API (SOAP-optimized). Returns a Department list.
    /// </summary>
    [ODataRoutingAuthorize]
    public class SystemDepartmentsController : VsaOdataControllerForOrgDataset
    {
        /// <summary>
        /// An OData API controller that uses default dependency injection to resolve its dependencies.
        /// </summary>
        public SystemDepartmentsController(VsaContextApplication vsaContext, IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider)
            : base(vsaContext, filteredByOrganizationIdListProvider)
        {
        }

        /// <summary>
        /// Returns a Department list. ^[C]
        /// </summary>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VSystemDepartment>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VSystemDepartment>> Get()
        {
            // Going through the base call rather than returning VSystemDepartments directly is
            // what keeps the list to the organizations the caller may see.
            // The query is still unexecuted here. It runs when the response is written, so the
            // context must stay alive until then.
            return await GetSessionAndGetFilteredOrgData(VsaContext.VSystemDepartments);
        }
    }
}
