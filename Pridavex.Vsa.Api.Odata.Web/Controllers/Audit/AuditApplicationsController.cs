/*
 * Serves application audit rows for HTTP GET; Get awaits the inherited
 * GetSessionAndGetFilteredAgentData helper over the application view and returns its query.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Audit
{
    [ODataRoutingAuthorize]
    public class AuditApplicationsController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// Both injected services go onto inherited properties rather than private fields.
        /// </summary>
        public AuditApplicationsController(
            IFilteredByAgentIdListProvider agentIdFilterProvider,
            VsaContextApplication vsaContext)
        {
            AgentIdFilterProvider = agentIdFilterProvider;
            VsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VAuditApplication>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VAuditApplication>> Get()
        {
            // Returning IQueryable leaves the query unrun here; rows are read only once it is
            // enumerated.
            return await GetSessionAndGetFilteredAgentData(VsaContext.VAuditApplications);
        }
    }
}
