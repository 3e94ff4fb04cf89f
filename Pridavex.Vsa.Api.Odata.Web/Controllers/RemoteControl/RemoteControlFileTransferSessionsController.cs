/*
 * Exposes the remote-control file-transfer session view through an asynchronous Get. Both
 * constructor arguments are stored on members inherited from VsaOdataControllerForAgentDataset
 * rather than on fields of this class. Get passes the VRemoteControlFileTransferSessions set to
 * the inherited GetSessionAndGetFilteredAgentData and returns its awaited result.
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
public class RemoteControlFileTransferSessionsController:VsaOdataControllerForAgentDataset
{
    public RemoteControlFileTransferSessionsController(
        IFilteredByAgentIdListProvider filteredAgentIdFilterProvider,
        VsaContextApplication vsaContext)
    {
        VsaContext = vsaContext;
        AgentIdFilterProvider = filteredAgentIdFilterProvider;
    }
    
    /// <summary>
    /// The report-session requirement is declared on this action through VsaRequireReportSession,
    /// while the class-level ODataRoutingAuthorize sets ReportSessionRequired to false.
    /// </summary>
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VRemoteControlFileTransferSession>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    public async Task<IQueryable<VRemoteControlFileTransferSession>> Get()
    {
        return await GetSessionAndGetFilteredAgentData(VsaContext.VRemoteControlFileTransferSessions);
    }
}
