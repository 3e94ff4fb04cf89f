/*
 * Exposes agent rows over OData, as a whole collection or as one agent by key, both from the
 * inherited agent-filter helper. The report session attribute opens a session before each action
 * and deletes its filters once the result is written.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.OData.Results;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

[ODataRoutingAuthorize]
public class AgentsController : VsaOdataControllerForAgentDataset
{
    public AgentsController(IFilteredByAgentIdListProvider filteredAgentIdFilterProvider, VsaContextApplication vsaContext)
    {
        this.AgentIdFilterProvider = filteredAgentIdFilterProvider;
        this.VsaContext = vsaContext;
    }
    
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAgent>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VAgent>> Get()
    {
        return await GetSessionAndGetFilteredAgentData<VAgent>(VsaContext.VAgents);
    }
    
    [Produces("application/json")]
    [ProducesResponseType(typeof(VAgent), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<SingleResult<VAgent>?> Get(string key)
    {
        var agents = await GetSessionAndGetFilteredAgentData<VAgent>(VsaContext.VAgents);
        if (agents == null)
        {
            return null;
        }

        // The key column comes from the first property of the model's primary key and is compared
        // as a string, so key "42" becomes Where(keyColumn == "42"). A null filtered set returns
        // null.
        var keyName = VsaContext.Model.FindEntityType(typeof(VAgent))!.FindPrimaryKey()!.Properties[0].Name;
        return SingleResult.Create(agents.Where(a => EF.Property<string>(a, keyName) == key));
    }
}
