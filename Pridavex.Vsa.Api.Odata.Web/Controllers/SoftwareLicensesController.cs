using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

/// <summary>
/// Controller that enables querying the collected information about licensed software.
/// Refer to <see cref="VLicenseInfo"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
public class SoftwareLicensesController : BaseVsaOdataController
{
    /// <summary>
    /// The database context the licence view is read from. It is held only for the lifetime of this
    /// controller instance.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;
    /// <summary>
    /// Narrows any agent-keyed set to the agents visible to the current user and report session.
    /// </summary>
    private readonly IFilteredByAgentIdListProvider _filteredByAgentIdListProvider;

    /// <summary>
    /// Both dependencies come from dependency injection. Nothing is validated here, so a missing
    /// registration fails at activation, not inside Get.
    /// </summary>
    public SoftwareLicensesController(VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredByAgentIdListProvider)
    {
        _vsaContext = vsaContext;
        _filteredByAgentIdListProvider = filteredByAgentIdListProvider;
    }

    /// <summary>
    /// Retrieve all the data from the vLicenseInfo view, or a single vLicenseInfo record if query string contains filters for AgentGuid and LicDesc columns.
    /// Refer to <see cref="VLicenseInfo"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the vLicenseInfo view that match at least one of the agent IDs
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
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VLicenseInfo>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VLicenseInfo>> Get()
    {
        // The application session id is read before the report-session check, so it is taken on
        // every call, even one that ends early.
        var userVsaAppSessionId = GetUserVsaAppSessionId();
        // When IsReportSessionMissing returns true, the action returns null and no query is
        // built or run.
        if (IsReportSessionMissing(out var reportSessionId)) return null;

        // The provider keeps only rows whose agent id belongs to this user and report session. The
        // result stays an IQueryable, so OData options still compose onto the filtered query.
        return await _filteredByAgentIdListProvider.GetFilteredList(_vsaContext.VLicenseInfos, userVsaAppSessionId, reportSessionId);
    }
}
