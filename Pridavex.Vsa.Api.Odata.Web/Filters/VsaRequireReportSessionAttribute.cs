using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;

namespace Pridavex.Vsa.Api.Odata.Web.Filters;

/// <summary>
/// Opens a report session before the action and removes its filters after the result is written.
/// </summary>
public class VsaRequireReportSessionAttribute : ActionFilterAttribute
{
    public override async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
    {
        // access service 
        var reportSessionProvider = context.HttpContext.RequestServices.GetRequiredService<IVsaReportSessionProvider>();

        // The session id is stored under "VsaReportSessionId"; Add throws if the key already
        // exists, so the filter must run once per request.
        var reportSessionId = await reportSessionProvider.CreateNewReportSession();

        context.HttpContext.Items.Add("VsaReportSessionId", reportSessionId);

        await next(); // Execute the action
    }

    public override async Task OnResultExecutionAsync(ResultExecutingContext context, ResultExecutionDelegate next)
    {
        // Cleanup runs only after the response body is produced, because the returned IQueryable
        // is enumerated during result execution and still needs the session filters.
        await next(); // Execute the result

        // if the current request has no VsaReportSessionId, we stop early
        if (!context.HttpContext.Items.TryGetValue("VsaReportSessionId", out var reportSessionId))
        {
            // The action filter never ran, so there is no session to clean up.
            return;
        }

        // access service 
        var agentIdProvider = context.HttpContext.RequestServices.GetRequiredService<IVsaAgentIdFilterProvider>();
        // delete agent filters set in report session
        await agentIdProvider.DeleteMachineFiltersForReportSession((string)reportSessionId);

        // access service 
        var ticketIdFilterProvider = context.HttpContext.RequestServices.GetRequiredService<IVsaTicketIdFilterProvider>();
        // delete ticket filters set in report session
        await ticketIdFilterProvider.DeleteTicketFiltersForReportSession((string)reportSessionId);

        // access service 
        var incidentIdFilterProvider =
            context.HttpContext.RequestServices.GetRequiredService<IVsaIncidentIdFilterProvider>();
        // delete incident filters set in report session
        await incidentIdFilterProvider.DeleteIncidentFiltersForReportSession((string)reportSessionId);

        // access service 
        var orgIdFilterProvider = context.HttpContext.RequestServices.GetRequiredService<IVsaOrgIdFilterProvider>();
        // delete org filters set in report session
        await orgIdFilterProvider.DeleteOrganizationFiltersForReportSession((string)reportSessionId);
    }
}
