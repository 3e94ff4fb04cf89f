/*
 * Marks models with an int TicketId for legacy ticket filtered list providers.
 */
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;

public interface ILegacyTicketIdContext
{
    public int TicketId { get; set; }
}
