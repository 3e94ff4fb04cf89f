using System.Threading.Tasks;
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models;
using Microsoft.EntityFrameworkCore;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Providers;

/// <summary>
/// Populate must run before a list provider filters on the same report session id. Delete removes
/// every row that carries the given id.
/// </summary>
public interface IVsaAgentIdFilterProvider
{
    /// <summary>
    /// Populates the record filter table used for OData navigation properties. 
    /// Inserts agent ids (GUIDs) and links them to the session tokens. Session tokens are never duplicated,
    /// and are deleted after a new report is created in the repository class.
    /// </summary>
    /// <returns></returns>
    Task PopulateMachineFilterTable(decimal appSessionId, string reportSessionId);
    
    /// <summary>
    /// Clean up the filter table in any rows that have this report session id.
    /// </summary>
    /// <param name="reportSessionId"></param>
    /// <returns></returns>
    Task DeleteMachineFiltersForReportSession(string reportSessionId);
}
