using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Legacy ticket filtering follows the same pattern as incidents but matches an integer ticket id.
/// </summary>
public interface IFilteredByLegacyTicketIdListProvider
{
    /// <summary>
    /// Gets the filtered list context based on the appsession id and report session id.
    /// </summary>
    /// <param name="dbSetToFilter"></param>
    /// <param name="appSessionId"></param>
    /// <param name="reportSessionId"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, int appSessionId, string reportSessionId) where T : class, ILegacyTicketIdContext;
}
