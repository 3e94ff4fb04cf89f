using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// The partition id in the result is not nullable, so a value is returned even when result is
/// false.
/// </summary>
public interface IVsaSessionProvider
{
    /// <summary>
    /// Validates the accessToken is valid, and returns the associated admin id and scopeId(partitionId).
    /// </summary>
    /// <param name="sessionId"></param>
    /// <returns></returns>
    Task<(bool Success, decimal? AdminScopeFk, int? AdminId, decimal PartitionId)> ValidateSessionAsync(int sessionId);
}
