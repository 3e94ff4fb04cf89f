using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareManagement;

/// <summary>
/// Controller that enables querying installed patches per agent from the system.
/// Refer to <see cref="VSoftwareManagementAgentInstalledPatch"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
[DbViewMustExist]
public class SoftwareManagementAgentInstalledPatchesController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Uses the base's parameterless constructor and assigns the protected members in the body.
    /// Both must be set before Get runs.
    /// </summary>
    public SoftwareManagementAgentInstalledPatchesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Retrieve all the data from the v_SoftwareManagementAgentInstalledPatches view.
    /// Please note that the v_SoftwareManagementAgentInstalledPatches view is generated once per day by VSA.
    /// Refer to <see cref="VSoftwareManagementAgentInstalledPatch"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the v_SoftwareManagementAgentInstalledPatches view that match at least one of the agent IDs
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
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementAgentInstalledPatch>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VSoftwareManagementAgentInstalledPatch>> Get()
    {
        // The base helper resolves both sessions and applies the agent-id filter. It can return
        // null when the report-session check returns true.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VSoftwareManagementAgentInstalledPatches);
    }
}
