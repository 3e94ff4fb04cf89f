/*
 * Exposes the agent protection settings view as an authorized OData endpoint that needs a report
 * session. The injected filter provider and context are stored in base-class properties, and Get
 * routes VAgentProtectionSettings through the inherited GetSessionAndGetFilteredAgentData and
 * returns what it yields.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Agent;

[ODataRoutingAuthorize]
public class AgentProtectionSettingsController : VsaOdataControllerForAgentDataset
{
    public AgentProtectionSettingsController(
        IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
        VsaContextApplication vsaContext )
    {
        AgentIdFilterProvider = filteredAgentIdFilterProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Subject to row-level security.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAgentProtectionSetting>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VAgentProtectionSetting>> Get()
    {
        // Get reads no session itself and only chooses which view the helper receives.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VAgentProtectionSettings);
    }
}
