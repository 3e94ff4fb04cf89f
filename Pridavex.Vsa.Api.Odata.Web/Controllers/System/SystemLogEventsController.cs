using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System
{
    /// <summary>
    /// Controller that enables querying of system log events as they arrive.
    /// Please note that all the records in v_SystemLogEvents are exposed per authorized request, unlike most other data tables and views on VSA.
    /// Refer to <see cref="VSystemLogEvent"/> schema for more details on the available columns.
    /// </summary>
    [ODataRoutingAuthorize]
    public class SystemLogEventsController : BaseVsaOdataController
    {
        /// <summary>
        /// This is the only dependency. Unlike the agent-keyed controllers, no filter provider is
        /// injected.
        /// </summary>
        private readonly VsaContextApplication _vsaContext;

        /// <summary>
        /// The constructor takes only the database context.
        /// </summary>
        public SystemLogEventsController(VsaContextApplication vsaContext)
        {
            _vsaContext = vsaContext;
        }
    
        /// <summary>
        /// Retrieve all the data from the v_SystemLogEvents view, or a single v_SystemLogEvent record if query string contains filters for SystemLogEventId, AgentGuid, AlarmId, or TicketId columns.
        /// Refer to <see cref="VSystemLogEvent"/> schema for more details on the available columns.
        /// </summary>
        /// <returns>All the records from the v_SystemLogEvents view.</returns>
        /// <response code="200">Success.</response>
        /// <response code="400">Bad request.</response>
        /// <response code="204">Success with no content, i.e. no records found that match the filters in the query string.</response>
        /// <response code="403">Forbidden. Potential reasons:
        /// <ul><li> No UserName was supplied via query string
        /// </li><li> No session was establish between the client (browser?) and VSA
        /// </li><li> Provided UserName was not associated with that session
        /// </li><li> Wrong UserName and / or SessionID values were supplied via query string</li></ul></response>
        [Produces("application/json")]
        [ProducesResponseType(typeof(IQueryable<VSystemLogEvent>), StatusCodes.Status200OK)]
        [HttpGet]
        public IQueryable<VSystemLogEvent> Get()
        {
            // The whole view is returned with no per-session filtering and no report-session
            // attribute. OData query options are the only thing that narrows the result.
            return _vsaContext.VSystemLogEvents.AsQueryable();
        }
    }
}
