using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// Controller that enables querying of configuration changes as they arrive.
    /// Refer to <see cref="VConfigurationChangeEvent"/> schema for more details on the available columns.
    /// </summary>
    [ODataRoutingAuthorize]
    public class ConfigurationChangeEventsController : BaseVsaOdataController
    {
        /// <summary>
        /// The database context the configuration-change view is read from.
        /// </summary>
        private readonly VsaContextApplication _vsaContext;
        /// <summary>
        /// The agent-id filter applied to every result of this controller.
        /// </summary>
        private readonly IFilteredByAgentIdListProvider _agentIdFilterProvider;
    
        /// <summary>
        /// The constructor only stores its injected dependencies.
        /// </summary>
        public ConfigurationChangeEventsController(VsaContextApplication vsaContext, IFilteredByAgentIdListProvider agentIdFilterProvider)
        {
            _vsaContext = vsaContext;
            _agentIdFilterProvider = agentIdFilterProvider;
        }
    
        /// <summary>
        /// Retrieve all the data from the v_ConfigurationChangeEvents view, or a single v_ConfigurationChangeEvent record if query string contains filters for AgentGuid and ConfigurationChangeEventId columns.
        /// Refer to <see cref="VConfigurationChangeEvent"/> schema for more details on the available columns.
        /// </summary>
        /// <returns>All the records from the v_ConfigurationChangeEvents view that match at least one of the agent IDs
        /// associated with the {UserName, SessionID} combo supplied via query string.</returns>
        /// <response code="200">Success.</response>
        /// <response code="204">Success with no content, i.e. no records found that match the filters in the query string.</response>
        /// <response code="400">Bad request.</response>
        /// <response code="403">Forbidden. Potential reasons:
        /// <ul><li> No UserName was supplied via query string
        /// </li><li> No session was establish between the client (browser?) and VSA
        /// </li><li> Provided UserName was not associated with that session
        /// </li><li> Wrong UserName and / or SessionID values were supplied via query string
        /// </li></ul></response>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VConfigurationChangeEvent>), StatusCodes.Status200OK)]
        [VsaRequireReportSession]
        [HttpGet]
        public async Task<IQueryable<VConfigurationChangeEvent>> Get()
        {
            // The application session id is one of the two keys the provider filters on.
            var userVsaAppSessionId = GetUserVsaAppSessionId();
            // The report session must be resolved before filtering. A true return means null is
            // returned and nothing is queried.
            if (IsReportSessionMissing(out var reportSessionId)) return null;

            // Configuration-change rows are limited to the agents tied to the user and report
            // session. Execution is deferred until OData applies the query options and serialises
            // the result.
            return await _agentIdFilterProvider.GetFilteredList(_vsaContext.VConfigurationChangeEvents, userVsaAppSessionId, reportSessionId);
        }
    }
}
