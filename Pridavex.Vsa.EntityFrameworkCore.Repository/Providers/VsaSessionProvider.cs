/*
 * Checks whether an application session exists. If it does, returns its admin scope key, admin ID
 * and partition as a tuple with Success true.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class VsaSessionProvider : IVsaSessionProvider
{
    readonly VsaContextApplication _vsaContext;

    public VsaSessionProvider(VsaContextApplication vsaContext)
    {
        _vsaContext = vsaContext;
    }
        

    public async Task<(bool Success, decimal? AdminScopeFk, int? AdminId, decimal PartitionId)> ValidateSessionAsync(int sessionId)
    {
        var query = _vsaContext
            .AppSessions
            .Where(_ => _.AppSessionId == sessionId)
            .Select(o => new {o.AdminId, o.AdminScopeFk, o.PartitionId});

        // For a missing session the result is Success false with null IDs and PartitionId -1, so
        // callers must check Success before using the other values.
        if (!await query.AnyAsync())
        {
            return (false, null, null, -1);
        }

        // The query runs again to load the matching rows, and only the first row's values are
        // returned.
        var result = await query.ToListAsync();

        return (true, result[0].AdminScopeFk, result[0].AdminId, result[0].PartitionId);
    }
}
