/*
 * Serves policy management status rows per agent over OData. It passes the
 * VPolicyManagementAgentStatuses view to the inherited GetSessionAndGetFilteredAgentData helper,
 * in the same form as the monitor controllers.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.PolicyManagement;

[ODataRoutingAuthorize]
public class PolicyManagementAgentStatusesController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Takes the context first and the provider second, the reverse of the monitor controllers.
    /// Both still land in the same base-class properties that the helper reads.
    /// </summary>
    public PolicyManagementAgentStatusesController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        VsaContext = vsaContext;
        AgentIdFilterProvider = filteredAgentListProvider;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VPolicyManagementAgentStatus>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VPolicyManagementAgentStatus>> Get()
    {
        // The helper resolves the session and narrows rows by agent id.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VPolicyManagementAgentStatuses);
    }
}
