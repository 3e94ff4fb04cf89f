using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareManagement;

/// <summary>
/// Controller that enables querying patch update stats per agent from the system.
/// Refer to <see cref="VSoftwareManagementByAgentStat"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
[DbViewMustExist]
public class SoftwareManagementByAgentStatsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The protected members are assigned directly because the parameterless base constructor is
    /// used.
    /// </summary>
    public SoftwareManagementByAgentStatsController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Retrieve all the data from the v_SoftwareManagementByAgentStats view.
    /// Please note that the v_SoftwareManagementByAgentStats view is generated once per day by VSA.
    /// Refer to <see cref="VSoftwareManagementByAgentStat"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the v_SoftwareManagementByAgentStats view that match at least one of the agent IDs
    /// associated with the {UserName, SessionID} combo supplied via query string.</returns>
    /// <response code="200">Success.</response>
    /// <response code="400">Bad request.</response>
    /// <response code="204">Success with no content, i.e. no records found that match the filters in the query string.</response>
    /// <response code="403">Forbidden. Potential reasons:
    /// <ul><li> No UserName was supplied via query string
    /// </li><li> No session was establish between the client (browser?) and VSA
    /// </li><li> Provided UserName was not associated with that session
    /// </li><li> Wrong UserName and / or SessionID values were supplied via query string</li></ul></response>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementByAgentStat>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VSoftwareManagementByAgentStat>> Get()
    {
        // The shared base flow filters the per-agent stats by the caller's agents. It can yield
        // null when the report-session check returns true.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VSoftwareManagementByAgentStats);
    }
}
