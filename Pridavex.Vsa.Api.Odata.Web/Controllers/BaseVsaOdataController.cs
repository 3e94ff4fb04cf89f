/*
 * Base for the OData controllers: holds the data context that subclasses assign, and reads the
 * report session id that the report session filter stores in the request items, so actions that
 * read it need that filter.
 */
using Pridavex.Vsa.Api.Odata.Common;
using Pridavex.Vsa.Api.Odata.Web.Filters;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.AspNetCore.OData.Routing.Controllers;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers;

[ODataRoutingAuthorize]
public class BaseVsaOdataController : ODataController
{
    protected VsaContextApplication VsaContext;
    
    public BaseVsaOdataController()
    {
    }

    protected BaseVsaOdataController(VsaContextApplication vsaContext)
    {
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Returns true when the report session id is missing; the out value is then null.
    /// </summary>
    protected bool IsReportSessionMissing(out string reportSessionId)
    {
        var missing = !HttpContext.Items.TryGetValue("VsaReportSessionId", out var id);
        // When the entry is missing, the null value casts to a null string rather than throwing.
        reportSessionId = (string)id!;
        
        return missing;
    }
    
    protected int GetUserVsaAppSessionId()
    {
        return HttpContext.User.GetUserVsaAppSessionId();
    }
}
