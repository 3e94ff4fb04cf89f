/*
 * Extends AuthorizeAttribute, with an optional named policy, and adds three settable flags for
 * super-administration, VSA session and report session requirements.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Pridavex.Vsa.Api.Odata.Web.Filters;

public class ODataRoutingAuthorizeAttribute: AuthorizeAttribute, IFilterMetadata
{
    public ODataRoutingAuthorizeAttribute()
    {
    }

    public ODataRoutingAuthorizeAttribute(string policy) : base(policy)
    {
    }

    public bool SuperAdministrationRequired { get; set; }
    public bool VsaSessionRequired { get; set; }
    public bool ReportSessionRequired { get; set; }
}
