using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// ^[C] OData V4 API (SOAP-optimized). Returns staff members for an organization.
    /// </summary>
    [ODataRoutingAuthorize]
    public class SystemOrganizationStaffMembersController : VsaOdataControllerForOrgDataset
    {
        /// <summary>
        /// An OData API controller that uses default dependency injection to resolve its dependencies.
        /// </summary>
        public SystemOrganizationStaffMembersController(VsaContextApplication vsaContext, IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider)
            : base(vsaContext, filteredByOrganizationIdListProvider)
        {
        }

        /// <summary>
        /// Returns staff members for an organization. ^[C]
        /// </summary>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VSystemOrganizationStaffMember>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VSystemOrganizationStaffMember>> Get()
        {
            // Staff rows are scoped to the caller's visible organizations by the base call.
            // Querying VSystemOrganizationStaffMembers directly here would return staff of every
            // organization.
            // Execution is deferred until serialization, so the DbContext must outlive this
            // method.
            return await GetSessionAndGetFilteredOrgData(VsaContext.VSystemOrganizationStaffMembers);
        }
    }
}
