/*
 * Maps one keyless event-log row. Because no key is configured, EventId is not used for identity,
 * and rows that share an EventId come back as separate rows.
 */
namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

/// <summary>
/// An event row in the Event Log
/// </summary>
[Keyless]
public class VSystemLogEvent
{
    public int EventId { get; set; }

    [Required]
    [StringLength(100)]
    public string TriggeredByAdminName { get; set; } = null!;

    [Column(TypeName = "datetime")]
    public DateTime? EventDateTime { get; set; }

    [StringLength(2000)]
    public string? Description { get; set; }

    [StringLength(26)]
    public string? PartitionId { get; set; }
}
