using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Ticketing;

/// <summary>
/// Controller that enables querying ticketing notes. OData is not compliant with SQL views that do not
/// contain any key columns, hence vTicketingNotes schema is presented below.
/// </summary>
[ODataRoutingAuthorize]
public class TicketingNotesController : BaseVsaOdataController
{
    /// <summary>
    /// The database context the ticketing notes view is read from.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;
    /// <summary>
    /// Filters rows by the legacy ticket ids the caller may see, not by agent id.
    /// </summary>
    private readonly IFilteredByLegacyTicketIdListProvider _legacyTicketsListProvider;

    public TicketingNotesController(VsaContextApplication vsaContext,
        IFilteredByLegacyTicketIdListProvider filteredByLegacyTicketIdListProvider)
    {
        _vsaContext = vsaContext;
        _legacyTicketsListProvider = filteredByLegacyTicketIdListProvider;
    }

    /// <summary>
    /// Retrieve all the data from the vTicketingNotes view.
    /// </summary>
    /// <returns>All the records from the vTicketingNotes view that match at least one of the legacy ticket IDs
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
    [Produces("application/json")]
    [ProducesResponseType(typeof(IQueryable<VTicketingNote>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VTicketingNote>> Get()
    {
        // Read before the report-session check and then passed on to the ticket filter.
        var userVsaAppSessionId = GetUserVsaAppSessionId();
        // A true return ends the request with null and no notes are queried.
        if (IsReportSessionMissing(out var reportSessionId)) return null;

        // Notes are kept only for legacy tickets linked to the user and report session. The query
        // stays deferred for OData to compose on.
        return await _legacyTicketsListProvider.GetFilteredList(_vsaContext.VTicketingNotes, userVsaAppSessionId, reportSessionId);
    }
}
