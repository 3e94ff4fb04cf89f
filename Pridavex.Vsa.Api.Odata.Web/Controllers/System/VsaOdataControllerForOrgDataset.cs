using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;
using Microsoft.AspNetCore.OData.Routing.Controllers;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace Pridavex.Vsa.Api.Odata.Web.Controllers.System;

/// <summary>
/// Base class for datasets keyed by organisation id rather than agent id.
/// </summary>
public class VsaOdataControllerForOrgDataset : BaseVsaOdataController
{
    /// <summary>
    /// Readonly, so it can only be assigned through the protected constructor.
    /// </summary>
    protected readonly IFilteredByOrganizationIdListProvider FilteredByOrganizationIdListProvider;

    /// <summary>
    /// The only constructor, so every derived class must pass both the context and the organisation
    /// filter provider.
    /// </summary>
    protected VsaOdataControllerForOrgDataset(VsaContextApplication vsaContext, IFilteredByOrganizationIdListProvider filteredByOrganizationIdListProvider)
    {
        FilteredByOrganizationIdListProvider = filteredByOrganizationIdListProvider;
        VsaContext = vsaContext;
    }

    /// <summary>
    /// Same flow as the agent-dataset helper, but rows are kept by organisation id. T must
    /// implement IOrgIdContext. A true result from IsReportSessionMissing makes it return
    /// null.
    /// </summary>
    protected async Task<IQueryable<T>> GetSessionAndGetFilteredOrgData<T>(DbSet<T> dbSet) where T : class, IOrgIdContext
    {
        var userVsaAppSessionId = GetUserVsaAppSessionId();
        if (IsReportSessionMissing(out var reportSessionId)) return null;

        return await FilteredByOrganizationIdListProvider.GetFilteredList(dbSet, userVsaAppSessionId, reportSessionId);
    }
}
