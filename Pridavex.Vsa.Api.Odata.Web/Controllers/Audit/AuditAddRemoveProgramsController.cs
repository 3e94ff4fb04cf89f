/*
 * Serves add/remove program audit rows by handing that view to the inherited
 * GetSessionAndGetFilteredAgentData helper and returning the resulting query.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Audit
{
    [ODataRoutingAuthorize]
    public class AuditAddRemoveProgramsController : VsaOdataControllerForAgentDataset
    {
        /// <summary>
        /// Stores the filter provider and the context on inherited properties instead of private
        /// fields.
        /// </summary>
        public AuditAddRemoveProgramsController(
            IFilteredByAgentIdListProvider agentIdFilterProvider,
            VsaContextApplication vsaContext)
        {
            AgentIdFilterProvider = agentIdFilterProvider;
            VsaContext = vsaContext;
        }

        /// <summary>
        /// The action is asynchronous only because the helper is awaited; its result is still an
        /// IQueryable that nothing here enumerates.
        /// </summary>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IEnumerable<VAuditAddRemoveProgram>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        public async Task<IQueryable<VAuditAddRemoveProgram>> Get()
        {
            return
                await GetSessionAndGetFilteredAgentData(VsaContext.VAuditAddRemovePrograms);
        }
    }
}
