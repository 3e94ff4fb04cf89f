/*
 * Builds an incident-filtered query over any entity set that carries an incident id. The incident
 * filter provider first populates the incidents filter table for the application and report
 * sessions. The parsed report session id and the shared context are then passed to
 * FilterByIncidentIdContext, and the query is returned unexecuted.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class FilteredByIncidentIdListProvider : IFilteredByIncidentIdListProvider
{
	private readonly IVsaIncidentIdFilterProvider _incidentIdFilterProvider;
	private readonly VsaContextApplication _vsaContext;

	public FilteredByIncidentIdListProvider(IVsaIncidentIdFilterProvider incidentIdFilterProvider, VsaContextApplication vsaContext)
	{
		_incidentIdFilterProvider = incidentIdFilterProvider;
		_vsaContext = vsaContext;
	}

	public async Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, int appSessionId, string reportSessionId) where T : class, IIncidentIdContext
	{
		// This population is awaited before the query is built, so the table is filled before any
		// caller enumerates the result.
		await _incidentIdFilterProvider.PopulateIncidentsFilterTable(appSessionId, reportSessionId);

		// decimal.Parse throws on null or non-numeric input after the table has been populated.
		var reportSessionIdValue = decimal.Parse(reportSessionId);

		return FilterData(dbSetToFilter, reportSessionIdValue);
	}

	private IQueryable<T> FilterData<T>(DbSet<T> dbSetToFilter, decimal reportSessionId) where T : class, IIncidentIdContext
	{
		return dbSetToFilter.FilterByIncidentIdContext(reportSessionId, _vsaContext);
	}
}
