using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.Ticketing;

/// <summary>
/// Controller that enables querying ticketing notes. OData is not compliant with SQL views that do not
/// contain any key columns, hence vTicketingSummary schema is presented below.
/// </summary>
[ODataRoutingAuthorize]
public class TicketingSummaryController : BaseVsaOdataController
{
    /// <summary>
    /// The database context the ticketing summary view is read from.
    /// </summary>
    private readonly VsaContextApplication _vsaContext;
    /// <summary>
    /// Legacy-ticket filter shared in shape with the notes controller.
    /// </summary>
    private readonly IFilteredByLegacyTicketIdListProvider _legacyTicketsListProvider;

    public TicketingSummaryController(VsaContextApplication vsaContext,
        IFilteredByLegacyTicketIdListProvider filteredByLegacyTicketIdListProvider)
    {
        _vsaContext = vsaContext;
        _legacyTicketsListProvider = filteredByLegacyTicketIdListProvider;
    }

    /// <summary>
    /// Retrieve all the data from the vTicketingSummary view.
    /// Refer to <see cref="VTicketingSummary"/> schema for more details on the available columns.
    /// </summary>
    /// <returns>All the records from the vTicketingSummary view that match at least one of the legacy ticket IDs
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
    [ProducesResponseType(typeof(IQueryable<VTicketingSummary>), StatusCodes.Status200OK)]
    [VsaRequireReportSession]
    [HttpGet]
    public async Task<IQueryable<VTicketingSummary>> Get()
    {
        // The application session id is one key of the ticket filter.
        var userVsaAppSessionId = GetUserVsaAppSessionId();
        // The report session is required first. A true result makes the action return null.
        if (IsReportSessionMissing(out var reportSessionId)) return null;

        // Summary rows are restricted to the legacy ticket ids visible to this user and report
        // session before any OData options are applied.
        return await _legacyTicketsListProvider.GetFilteredList(_vsaContext.VTicketingSummaries, userVsaAppSessionId, reportSessionId);
    }
}
