using System.Collections.Generic;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// This returns materialized tickets rather than a query, so the filtering is already done when it
/// returns.
/// </summary>
public interface IFilteredByIncidentIdServiceDeskTicketsProvider
{
    /// <summary>
    /// Gets filtered list based on an existing query.
    /// </summary>
    /// <param name="appSessionId"></param>
    /// <returns></returns>
    Task<IList<VServiceDeskTicket>> GetFilteredList(int appSessionId);
}
