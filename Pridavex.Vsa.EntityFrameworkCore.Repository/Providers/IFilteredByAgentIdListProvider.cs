using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Machine filters take a decimal session id, while the other list providers take an int. Callers
/// must pass that type. The result is a deferred query over the given set.
/// </summary>
public interface IFilteredByAgentIdListProvider
{
    /// <summary>
    /// Gets the filtered list context based on the appsession id and report session id. Filtered User Machine Groups.
    /// </summary>
    /// <param name="dbSetToFilter"></param>
    /// <param name="appSessionId"></param>
    /// <param name="reportSessionId"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, decimal appSessionId, string reportSessionId) where T : class, IAgentIdContext;
}
