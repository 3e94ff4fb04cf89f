/*
 * Builds an agent-filtered query over any entity set that carries an agent id. GetFilteredList
 * first has the agent filter provider fill the machine filter table for the given application and
 * report sessions. It then parses the report session id and passes the set, that id and the shared
 * VsaContextApplication to the FilterByAgentIdContext extension. The returned IQueryable is not
 * run here; it executes when the caller enumerates it.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class FilteredByAgentIdListProvider : IFilteredByAgentIdListProvider
{
	private readonly IVsaReportSessionProvider _reportSessionProvider;
	private readonly IVsaAgentIdFilterProvider _agentIdFilterProvider;
	private readonly VsaContextApplication _vsaContext;

	public FilteredByAgentIdListProvider(IVsaReportSessionProvider reportSessionProvider, IVsaAgentIdFilterProvider agentIdFilterProvider, VsaContextApplication vsaContext)
	{
		_reportSessionProvider = reportSessionProvider;
		_agentIdFilterProvider = agentIdFilterProvider;
		_vsaContext = vsaContext;
	}

	public async Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, decimal appSessionId, string reportSessionId) where T : class, IAgentIdContext
	{
		// This is awaited before the query is built, so the filter table is written before any
		// caller can enumerate the result.
		await _agentIdFilterProvider.PopulateMachineFilterTable(appSessionId, reportSessionId);

		// decimal.Parse throws on null or non-numeric input, and by then the filter table has
		// already been populated.
		var reportSessionIdValue = decimal.Parse(reportSessionId);

		return FilterData(dbSetToFilter, reportSessionIdValue);
	}

	private IQueryable<T> FilterData<T>(DbSet<T> setToFilter, decimal reportSessionId) where T : class, IAgentIdContext
	{
		return setToFilter.FilterByAgentIdContext(reportSessionId, _vsaContext);
	}
}
