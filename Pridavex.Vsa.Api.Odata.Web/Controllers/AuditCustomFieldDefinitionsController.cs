/*
 * Serves custom field definitions over OData as an unfiltered query on the whole set. Its Get has
 * no report session attribute, so no session is created or cleaned up for this request.
 */
using System.Linq;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

[ODataRoutingAuthorize]
public class AuditCustomFieldDefinitionsController : VsaOdataControllerForAgentDataset
{
    /// <summary>
    /// Fills the inherited provider and context properties; Get reads only the context.
    /// </summary>
    public AuditCustomFieldDefinitionsController(IFilteredByAgentIdListProvider agentIdFilterProvider,
        VsaContextApplication vsaContext)
    {
        AgentIdFilterProvider = agentIdFilterProvider;
        VsaContext = vsaContext;
    }

    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VAuditCustomFieldDefinition>), StatusCodes.Status200OK)]
    [HttpGet]
    public IQueryable<VAuditCustomFieldDefinition> Get()
    {
        // there is no AgentId col in this table so added no filters.
        return VsaContext.VAuditCustomFieldDefinitions.AsQueryable();
    }
}
