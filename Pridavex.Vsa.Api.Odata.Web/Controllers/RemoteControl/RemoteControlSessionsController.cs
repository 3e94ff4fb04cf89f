/*
 * Provides the remote-control session view through one asynchronous Get that relies on the
 * agent-dataset base class. The constructor puts the context and the agent filter provider on
 * inherited members, and Get hands VRemoteControlSessions to GetSessionAndGetFilteredAgentData.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.RemoteControl;

[ODataRoutingAuthorize(SuperAdministrationRequired = true, VsaSessionRequired = false, ReportSessionRequired = false)]
public class RemoteControlSessionsController:VsaOdataControllerForAgentDataset
{
    public RemoteControlSessionsController(
        IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
        VsaContextApplication vsaContext)
    {
        VsaContext = vsaContext;
        AgentIdFilterProvider = filteredAgentIdFilterProvider;
    }
    
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VRemoteControlSession>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VRemoteControlSession>> Get()
    {
        // The DbSet is passed as it is, with no query built on it in this method, so any narrowing
        // of the rows happens inside the inherited helper.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VRemoteControlSessions);
    }
}
