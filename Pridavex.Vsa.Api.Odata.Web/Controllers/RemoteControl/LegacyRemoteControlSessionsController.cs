/*
 * Serves rows of the legacy remote-control session view from one asynchronous Get. The constructor
 * fills the inherited VsaContext and AgentIdFilterProvider members, and Get hands the
 * VLegacyRemoteControlSessions set to the inherited GetSessionAndGetFilteredAgentData, awaiting
 * the queryable it produces.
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
public class LegacyRemoteControlSessionsController:VsaOdataControllerForAgentDataset
{
    public LegacyRemoteControlSessionsController(
        IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
        VsaContextApplication vsaContext)
    {
        VsaContext = vsaContext;
        AgentIdFilterProvider = filteredAgentIdFilterProvider;
    }
    
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VLegacyRemoteControlSession>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VLegacyRemoteControlSession>> Get()
    {
        // VsaContext is read here before the helper is called, so a context left unset by the
        // constructor would throw NullReferenceException at this line.
        return await GetSessionAndGetFilteredAgentData(VsaContext.VLegacyRemoteControlSessions);
    }
}
