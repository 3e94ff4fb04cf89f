using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareManagement;

/// <summary>
/// Controller that enables querying update deployment profiles from the system.
/// Refer to <see cref="VSoftwareManagementDeploymentProfile"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
[DbViewMustExist]
public class SoftwareManagementDeploymentProfilesController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// The agent filter provider is stored but not used by Get.
    /// </summary>
    public SoftwareManagementDeploymentProfilesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Retrieve all the data from the v_SoftwareManagementDeploymentProfiles view.
    /// Refer to <see cref="VSoftwareManagementDeploymentProfile"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the v_SoftwareManagementDeploymentProfiles view.</returns>
    /// <response code="200">Success.</response>
    /// <response code="400">Bad request.</response>
    /// <response code="204">Success with no content, i.e. no records found that match the filters in the query string.</response>
    /// <response code="403">Forbidden. Potential reasons:
    /// <ul><li> No UserName was supplied via query string
    /// </li><li> No session was establish between the client (browser?) and VSA
    /// </li><li> Provided UserName was not associated with that session
    /// </li><li> Wrong UserName and / or SessionID values were supplied via query string</li></ul></response>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementDeploymentProfile>), StatusCodes.Status200OK)]
    public IQueryable<VSoftwareManagementDeploymentProfile> Get()
    {
        // Every deployment profile is exposed with no session-based filtering. Only OData query
        // options restrict the result.
        return VsaContext.VSoftwareManagementDeploymentProfiles.AsQueryable();
    }
}
