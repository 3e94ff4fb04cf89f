/*
 * Marks models with a string TicketId for incident-id filtered list providers.
 */
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

public interface IIncidentIdContext
{
    public string TicketId { get; set; }
}
