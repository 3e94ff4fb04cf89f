/*
 * Builds an organization-filtered query over any entity set that carries an organization id. The
 * organization filter provider first populates the organization filter table for both sessions.
 * The parsed report session id and the shared context are then passed to FilterByOrgIdContext, and
 * the query is returned unexecuted.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class FilteredByOrganizationIdListProvider : IFilteredByOrganizationIdListProvider
{
	private readonly IVsaOrgIdFilterProvider _orgIdFilterProvider;
	private readonly VsaContextApplication _vsaContext;

	public FilteredByOrganizationIdListProvider(IVsaOrgIdFilterProvider orgIdFilterProvider, VsaContextApplication vsaContext)
	{
		_orgIdFilterProvider = orgIdFilterProvider;
		_vsaContext = vsaContext;
	}

	public async Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, int appSessionId, string reportSessionId) where T : class, IOrgIdContext
	{
		// This population is awaited before the query is built, so the table is filled before any
		// caller enumerates the result.
		await _orgIdFilterProvider.PopulateOrganizationFilterTable(appSessionId, reportSessionId);
		// decimal.Parse throws on null or non-numeric input after the table has been populated.
		var reportSessionIdValue = decimal.Parse(reportSessionId);
		return FilterData(dbSetToFilter, reportSessionIdValue);
	}

	private IQueryable<T> FilterData<T>(DbSet<T> dbSetToFilter, decimal reportSessionId) where T : class, IOrgIdContext
	{
		return dbSetToFilter.FilterByOrgIdContext(reportSessionId, _vsaContext);
	}
}
