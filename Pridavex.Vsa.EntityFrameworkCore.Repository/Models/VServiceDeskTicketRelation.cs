/*
 * Links one ticket to a related ticket under a relation id, read as a keyless EF Core row; it
 * carries only ids, each up to 26 characters.
 */
using Pridavex.Vsa.EntityFrameworkCore.Repository.Models.VsaFilterContext;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Microsoft.EntityFrameworkCore.Keyless]
public class VServiceDeskTicketRelation : IIncidentIdContext
{
    [StringLength(26)]
    public string PartitionId { get; set; }
    [StringLength(26)]
    public string TicketId { get; set; }
    [StringLength(26)]
    public string RelatedTicketId { get; set; }
    [StringLength(26)]
    public string RelationId { get; set; }
}
