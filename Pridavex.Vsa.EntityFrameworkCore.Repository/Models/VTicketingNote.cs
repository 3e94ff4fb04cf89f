/*
 * Maps one keyless ticket note row carrying the integer TicketId, and implements
 * VsaFilterContext.ILegacyTicketIdContext.
 */
#nullable enable

namespace Pridavex.Vsa.EntityFrameworkCore.Repository.Models;

[Keyless]
public class VTicketingNote : VsaFilterContext.ILegacyTicketIdContext
{
    [StringLength(26)]
    public string? PartitionId { get; set; }

    public int TicketId { get; set; }

    [StringLength(100)]
    public string? Author { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? TicketNoteTime { get; set; }

    [Required]
    [StringLength(2000)]
    public string TicketNote { get; set; } = null!;

    /// <summary>
    /// Held as an int, not a bool; nothing here gives its values a meaning.
    /// </summary>
    public int HiddenNote { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? DueDate { get; set; }
}
