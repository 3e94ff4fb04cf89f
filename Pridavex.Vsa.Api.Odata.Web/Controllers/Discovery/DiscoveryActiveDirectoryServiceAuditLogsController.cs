/*
 * Returns the service audit-log view set of the context through one synchronous GET action. The
 * constructor fills inherited members, and Get reads only VsaContext. The action applies neither
 * the report-session attribute nor the inherited GetSessionAndGetFilteredAgentData helper.
 */
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Discovery;

/// <summary>
/// Provides access to Active Directory service audit logs. Related Odata entities: Not applicable.
/// </summary>
[ODataRoutingAuthorize]
public class DiscoveryActiveDirectoryServiceAuditLogsController
    : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Stores both dependencies without checks; VsaContext must be set before Get runs.
    /// </summary>
    public DiscoveryActiveDirectoryServiceAuditLogsController(
        VsaContextApplication vsaContext,
        IFilteredByAgentIdListProvider filteredAgentListProvider)
    {
        // This assignment is not read anywhere in this class.
        AgentIdFilterProvider = filteredAgentListProvider;
        VsaContext = vsaContext;
    }

    [HttpGet]
    [ProducesResponseType(typeof(IEnumerable<VDiscoveryActiveDirectoryServiceAuditLog>), StatusCodes.Status200OK)]
    [Produces("application/json")]
    public IQueryable<VDiscoveryActiveDirectoryServiceAuditLog> Get()
    {
        // The set is returned as an unexecuted query with no filter applied in this method, so the
        // data source is read on enumeration.
        return VsaContext.VDiscoveryActiveDirectoryServiceAuditLogs.AsQueryable();
    }
}
