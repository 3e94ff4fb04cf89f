using System.Threading.Tasks;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Organizations use the same two steps as incidents: delete by report session, then populate for
/// the app session.
/// </summary>
public interface IVsaOrgIdFilterProvider
{
    /// <summary>
    /// Clean up the table in any rows that have this report session id.
    /// </summary>
    /// <returns></returns>
    Task DeleteOrganizationFiltersForReportSession(string reportSessionId);

    /// <summary>
    /// Populates the record filter table used for OData navigation properties. 
    /// Inserts record ids and links them to session tokens. Session tokens are deleted after a new report is created.
    /// </summary>
    /// <returns></returns>
    Task PopulateOrganizationFilterTable(int appSessionId, string newReportSessionId);
}
