using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.SoftwareManagement;

/// <summary>
/// Controller that enables querying update alert profiles from the system.
/// Refer to <see cref="VSoftwareManagementAlertProfile"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
[DbViewMustExist]
public class SoftwareManagementAlertProfilesController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Injects an agent filter provider, but Get below never calls it.
    /// </summary>
    public SoftwareManagementAlertProfilesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Retrieve all the data from the v_SoftwareManagementAlertProfiles view.
    /// Refer to <see cref="VSoftwareManagementAlertProfile"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the v_SoftwareManagementAlertProfiles view.</returns>
    /// <response code="200">Success.</response>
    /// <response code="400">Bad request.</response>
    /// <response code="204">Success with no content, i.e. no records found that match the filters in the query string.</response>
    /// <response code="403">Forbidden. Potential reasons:
    /// <ul><li> No UserName was supplied via query string
    /// </li><li> No session was establish between the client (browser?) and VSA
    /// </li><li> Provided UserName was not associated with that session
    /// </li><li> Wrong UserName and / or SessionID values were supplied via query string</li></ul></response>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VSoftwareManagementAlertProfile>), StatusCodes.Status200OK)]
    public IQueryable<VSoftwareManagementAlertProfile> Get()
    {
        // The whole alert-profile view is returned without agent filtering or a report-session
        // requirement. Only OData query options narrow it.
        return VsaContext.VSoftwareManagementAlertProfiles.AsQueryable();
    }
}
