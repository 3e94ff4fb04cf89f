using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.AspNetCore.Mvc;
using System.Linq;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

/// <summary>
/// Controller that enables querying user and recorded session information.
/// Refer to <see cref="VUserSession"/> schema for more details on the available columns.
/// </summary>
[ODataRoutingAuthorize]
public class UserSessionsController : Microsoft.AspNetCore.OData.Routing.Controllers.ODataController
{
    /// <summary>
    /// The database context the user-session view is read from.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;

    /// <summary>
    /// This controller derives directly from ODataController, not from BaseVsaOdataController, so
    /// the session helpers are not available here.
    /// </summary>
    public UserSessionsController(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }

    /// <summary>
    /// Retrieve all the data from the vUserSessions view, or a single record if query string contains "UserId" filter.
    /// Refer to <see cref="VUserSession"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the vUserSessions view.</returns>
    /// <response code="200">Success.</response>
    /// <response code="400">Bad request.</response>
    /// <response code="204">Success with no content, i.e. no records found that match the filters in the query string.</response>
    /// <response code="403">Forbidden. Potential reasons:
    /// <ul><li> No UserName was supplied via query string
    /// </li><li> No session was establish between the client (browser?) and VSA
    /// </li><li> Provided UserName was not associated with that session
    /// </li><li> Wrong UserName and / or SessionID values were supplied via query string</li></ul></response>
    [HttpGet]
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VUserSession>), StatusCodes.Status200OK)]
    public IQueryable<VUserSession> Get()
    {
        // Every row of the view is returned. Only OData query options from the request restrict
        // it.
        return _vsaContext.VUserSessions.AsQueryable();
    }
}
