using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// ^[C] OData V4 API (SOAP-optimized). Returns User Event data.
    /// </summary>
    [ODataRoutingAuthorize]
    public class SystemUserAuditEvents : VsaOdataControllerForOrgDataset
    {
        /// <summary>
        /// An OData API controller that uses default dependency injection to resolve its dependencies.
        /// </summary>
        public SystemUserAuditEvents(VsaContextApplication vsaContext, IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider)
            : base(vsaContext, filteredByOrganizationIdListProvider)
        {
        }

        /// <summary>
        /// Returns User Event data. ^[C]
        /// </summary>
        /// <remarks>
        /// <p>This API optimized for use in SOAP-based integrations, such as Crystal Reports and Power BI.</p>
        /// <p>Only user events are reported. System events are not.</p>
        /// </remarks>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VSystemUserAuditEvent>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VSystemUserAuditEvent>> Get()
        {
            // No event-type condition is added here. Keeping system events out, as the remarks
            // promise, depends on what VSystemUserAuditEvents holds. The base call only adds the
            // organization scope.
            // The query is deferred until the response is written. Materializing it here would
            // pull every scoped audit row into memory before any further narrowing.
            return await GetSessionAndGetFilteredOrgData(VsaContext.VSystemUserAuditEvents);
        }
    }
}
