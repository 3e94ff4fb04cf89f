using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Delete clears leftover rows for the id, and populate then fills them for the app session.
/// </summary>
public interface IVsaIncidentIdFilterProvider
{
    /// <summary>
    /// Clean up the table in any rows that have this report session id.
    /// </summary>
    /// <returns></returns>
    Task DeleteIncidentFiltersForReportSession(string reportSessionId);

    /// <summary>
    /// Populates the record filter table used for OData navigation properties. 
    /// Inserts record ids and links them to session tokens. Session tokens are deleted after a new report is created.
    /// </summary>
    /// <returns></returns>
    Task PopulateIncidentsFilterTable(int appSessionId, string newReportSessionId);
}
