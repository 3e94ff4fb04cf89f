using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// ^[C] OData V4 API (SOAP-optimized). Returns Organization data.
    /// </summary>
    [ODataRoutingAuthorize]
    public class SystemOrganizationsController : VsaOdataControllerForOrgDataset
    {
        /// <summary>
        /// An OData API controller that uses default dependency injection to resolve its dependencies.
        /// </summary>
        public SystemOrganizationsController(VsaContextApplication vsaContext, IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider)
            : base(vsaContext, filteredByOrganizationIdListProvider)
        {
        }

        /// <summary>
        /// Returns Organization data. ^[C]
        /// </summary>
        /// <remarks>
        /// <p>This API optimized for use in SOAP-based integrations, such as Crystal Reports and Power BI.</p>
        /// </remarks>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VSystemOrganization>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VSystemOrganization>> Get()
        {
            // Use the base call, not the raw set. Returning VSystemOrganizations directly would
            // skip the limit to the organizations the caller may see.
            // Returned as an IQueryable, so nothing is read yet. Further LINQ composed on it is
            // still translated by Entity Framework Core, and calling ToList here would load every
            // scoped row first.
            return await GetSessionAndGetFilteredOrgData(VsaContext.VSystemOrganizations);
        }
    }
}
