using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

/// <summary>
/// Controller that enables querying the collected live connect uptime for machines.
/// Refer to <see cref="VUptimeHistoryDetailed"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
public class UptimeHistoryDetailsController : BaseVsaOdataController
{
    /// <summary>
    /// The database context the uptime view is read from.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;
    /// <summary>
    /// Restricts the uptime rows to agents linked to the caller's sessions.
    /// </summary>
    private readonly IFilteredByAgentIdListProvider _filteredAgentListProvider;

    /// <summary>
    /// The constructor takes its parameters in the opposite order from the licences controller.
    /// Injection is by type, so the order has no effect.
    /// </summary>
    public UptimeHistoryDetailsController(IFilteredByAgentIdListProvider filteredAgentListProvider, VsaContextApplication vsaContext)
    {
        _filteredAgentListProvider = filteredAgentListProvider;
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Retrieve all the data from the vUptimeHistoryDetailed, or a single vUptimeHistoryDetailed record if query string contains filters for AgentGuid and LastLoginName columns.
    /// Refer to <see cref="VUptimeHistoryDetailed"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the vUptimeHistoryDetailed view that match at least one of the agent IDs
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
    [ProducesResponseType(typeof(IQueryable<VUptimeHistoryDetailed>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VUptimeHistoryDetailed>> Get()
    {
        // Captured up front and passed to the provider together with the report session id.
        var userVsaAppSessionId = GetUserVsaAppSessionId();
        // A true result ends the action with null before any data is touched.
        if (IsReportSessionMissing(out var reportSessionId)) return null;

        // The raw view goes straight into the provider. Only its filtered query leaves this
        // method, and it is still deferred and composable.
        return await _filteredAgentListProvider.GetFilteredList(_vsaContext.VUptimeHistoryDetaileds, userVsaAppSessionId, reportSessionId);
    }
}
