using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// The result narrows the set to incident ids recorded for the report session. It is a query, so no
/// rows are read until it is enumerated.
/// </summary>
public interface IFilteredByIncidentIdListProvider
{
    /// <summary>
    /// Gets the filtered list context based on the appsession id and report session id.
    /// </summary>
    /// <param name="dbSetToFilter"></param>
    /// <param name="appSessionId"></param>
    /// <param name="reportSessionId"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, int appSessionId, string reportSessionId) where T : class, IIncidentIdContext;
}
