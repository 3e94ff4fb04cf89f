/*
 * Returns agent disk partition rows narrowed by the injected filter provider. Get reads the user's
 * session id, checks for a report session, and only when one exists passes both ids with the
 * partition view to the provider.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent
{
    [ODataRoutingAuthorize]
    public class AgentDiskPartitionsController : BaseVsaOdataController
    {
        /// <summary>
        /// These are private fields rather than inherited properties, because this controller
        /// derives from BaseVsaOdataController.
        /// </summary>
        private readonly VsaContextApplication _vsaContext;
        private readonly IFilteredByAgentIdListProvider _filteredAgentListProvider;

        public AgentDiskPartitionsController(IFilteredByAgentIdListProvider filteredAgentListProvider, VsaContextApplication vsaContext)
        {
            _filteredAgentListProvider = filteredAgentListProvider;
            _vsaContext = vsaContext;
        }

        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VAgentDiskPartition>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        public async Task<IQueryable<VAgentDiskPartition>> Get()
        {
            var vsaSessionId = GetUserVsaAppSessionId();

            if (IsReportSessionMissing(out string reportSessionId))
            {
                // With no report session the action yields null, and the provider is never called.
                return null;
            }

            return await _filteredAgentListProvider.GetFilteredList(_vsaContext.VAgentDiskPartitions, vsaSessionId, reportSessionId);
        }
    }
}
