using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Ticket rows are cleared by report session id and filled per app session.
/// </summary>
public interface IVsaTicketIdFilterProvider
{
    /// <summary>
    /// Clean up the table in any rows that have this report session id.
    /// </summary>
    /// <returns></returns>
    Task DeleteTicketFiltersForReportSession(string reportSessionId);

    /// <summary>
    /// Populates the record filter table used for OData navigation properties. 
    /// Inserts record ids and links them to session tokens. Session tokens are deleted after a new report is created.
    /// </summary>
    /// <returns></returns>
    Task PopulateTicketFilterTable(int appSessionId, string newReportSessionId);
}
