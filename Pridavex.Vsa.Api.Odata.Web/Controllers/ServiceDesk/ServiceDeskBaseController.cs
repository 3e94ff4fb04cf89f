using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.ServiceDesk;

/// <summary>
/// This is the shared base for service desk endpoints. Derived controllers must set
/// FilteredByIncidentIdServiceDesk in their constructors before calling FilterTicketsByContext.
/// </summary>
public class ServiceDeskBaseController:BaseVsaOdataController
{
    /// <summary>
    /// Filters a given TicketQueryable based on the Incident Ids the user has view rights to
    /// </summary>
    /// <typeparam name="T">IQueryable that implements IFilteredByIncidentId</typeparam>
    protected async Task<IQueryable<T>?> FilterTicketsByContext<T>(
        DbSet<T> dbSetToFilter
    ) where T: class, IIncidentIdContext
    {
        // The application session id is read first. Both session ids are passed to the incident
        // filter, which decides which tickets are visible.
        int vsaSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId))
            return null;
        
        return await FilteredByIncidentIdServiceDesk.GetFilteredList(dbSetToFilter, vsaSessionId, reportSessionId);
    }

    /// <summary>
    /// This field is assigned by each derived constructor rather than injected here, so it stays
    /// null until a subclass sets it.
    /// </summary>
    protected IFilteredByIncidentIdListProvider FilteredByIncidentIdServiceDesk;

}
