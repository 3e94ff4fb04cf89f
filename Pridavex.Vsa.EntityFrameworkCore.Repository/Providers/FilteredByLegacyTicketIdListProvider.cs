/*
 * Builds a legacy-ticket-filtered query over any entity set that carries a ticket id. The ticket
 * filter provider first populates the ticket filter table for the application and report sessions.
 * The parsed report session id and the shared context are then passed to
 * FilterByLegacyTicketIdContext, and the query is returned unexecuted.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.DataContext;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

public class FilteredByLegacyTicketIdListProvider : IFilteredByLegacyTicketIdListProvider
{
	private readonly IVsaTicketIdFilterProvider _ticketIdFilterProvider;
	private readonly VsaContextApplication _vsaContext;

	public FilteredByLegacyTicketIdListProvider(IVsaTicketIdFilterProvider ticketIdFilterProvider, VsaContextApplication vsaContext)
	{
		_ticketIdFilterProvider = ticketIdFilterProvider;
		_vsaContext = vsaContext;
	}

	public async Task<IQueryable<T>> GetFilteredList<T>(DbSet<T> dbSetToFilter, int appSessionId, string reportSessionId) where T : class, ILegacyTicketIdContext
	{
		// This population is awaited before the query is built, so the table is filled before any
		// caller enumerates the result.
		await _ticketIdFilterProvider.PopulateTicketFilterTable(appSessionId, reportSessionId);
		// decimal.Parse throws on null or non-numeric input after the table has been populated.
		var reportSessionIdValue = decimal.Parse(reportSessionId);
		return FilterData(dbSetToFilter, reportSessionIdValue);
	}

	private IQueryable<T> FilterData<T>(DbSet<T> setToFilter, decimal reportSessionId) where T : class, ILegacyTicketIdContext
	{
		return setToFilter.FilterByLegacyTicketIdContext(reportSessionId, _vsaContext);
	}
}
